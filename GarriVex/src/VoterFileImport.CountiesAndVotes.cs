/*
 * Supplies county and voting-history lookups for the voter import: a fixed county table, and two
 * routines that read the shared oVOTES data server for one voter key. FLVotes and GAElects each
 * seek oVOTES to the key, then step forward while the record's key field still matches. They
 * therefore rely on the active order of oVOTES keeping one voter's records together, and both
 * leave the record pointer moved past the last match. FLVotes writes one history code per known
 * election into a caller-owned array. GAElects rewrites single characters of a caller's vote
 * string and then derives a party letter from it, returning both through ref parameters.
 */
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class VoterFileImport : MergeImport
{
    /// <summary>
    /// Builds a new table on every call and ignores any arguments. Each of the 67 rows is a
    /// three-element array holding an abbreviation, a display name and a two-digit code; the codes
    /// run from "01" to "67" in row order, so a row's position matches its code.
    /// </summary>
    public virtual __Usual FlCounties(params __Usual[] args)
    {
        // Starts empty and grows by AAdd, so row order is exactly the order of the calls below,
        // which is alphabetical by display name.
        __Array aCounties = new __Array(new __Usual[0]);
        AAdd(aCounties, new __Array(new __Usual[] { "ALA", "Alachua", "01" }));
        AAdd(aCounties, new __Array(new __Usual[] { "BAK", "Baker", "02" }));
        AAdd(aCounties, new __Array(new __Usual[] { "BAY", "Bay", "03" }));
        AAdd(aCounties, new __Array(new __Usual[] { "BRA", "Bradford", "04" }));
        AAdd(aCounties, new __Array(new __Usual[] { "BRE", "Brevard", "05" }));
        AAdd(aCounties, new __Array(new __Usual[] { "BRO", "Broward", "06" }));
        AAdd(aCounties, new __Array(new __Usual[] { "CAL", "Calhoun", "07" }));
        AAdd(aCounties, new __Array(new __Usual[] { "CHA", "Charlotte", "08" }));
        AAdd(aCounties, new __Array(new __Usual[] { "CIT", "Citrus", "09" }));
        AAdd(aCounties, new __Array(new __Usual[] { "CLA", "Clay", "10" }));
        AAdd(aCounties, new __Array(new __Usual[] { "CLL", "Collier", "11" }));
        AAdd(aCounties, new __Array(new __Usual[] { "CLM", "Columbia", "12" }));
        AAdd(aCounties, new __Array(new __Usual[] { "DAD", "Miami-Dade", "13" }));
        AAdd(aCounties, new __Array(new __Usual[] { "DES", "Desoto", "14" }));
        AAdd(aCounties, new __Array(new __Usual[] { "DIX", "Dixie", "15" }));
        AAdd(aCounties, new __Array(new __Usual[] { "DUV", "Duval", "16" }));
        AAdd(aCounties, new __Array(new __Usual[] { "ESC", "Escambia", "17" }));
        AAdd(aCounties, new __Array(new __Usual[] { "FLA", "Flagler", "18" }));
        AAdd(aCounties, new __Array(new __Usual[] { "FRA", "Franklin", "19" }));
        AAdd(aCounties, new __Array(new __Usual[] { "GAD", "Gadsden", "20" }));
        AAdd(aCounties, new __Array(new __Usual[] { "GIL", "Gilchrist", "21" }));
        AAdd(aCounties, new __Array(new __Usual[] { "GLA", "Glades", "22" }));
        AAdd(aCounties, new __Array(new __Usual[] { "GUL", "Gulf", "23" }));
        AAdd(aCounties, new __Array(new __Usual[] { "HAM", "Hamilton", "24" }));
        AAdd(aCounties, new __Array(new __Usual[] { "HAR", "Hardee", "25" }));
        AAdd(aCounties, new __Array(new __Usual[] { "HEN", "Hendry", "26" }));
        AAdd(aCounties, new __Array(new __Usual[] { "HER", "Hernando", "27" }));
        AAdd(aCounties, new __Array(new __Usual[] { "HIG", "Highlands", "28" }));
        AAdd(aCounties, new __Array(new __Usual[] { "HIL", "Hillsborough", "29" }));
        AAdd(aCounties, new __Array(new __Usual[] { "HOL", "Holmes", "30" }));
        AAdd(aCounties, new __Array(new __Usual[] { "IND", "Indian River", "31" }));
        AAdd(aCounties, new __Array(new __Usual[] { "JAC", "Jackson", "32" }));
        AAdd(aCounties, new __Array(new __Usual[] { "JEF", "Jefferson", "33" }));
        AAdd(aCounties, new __Array(new __Usual[] { "LAF", "Lafayette", "34" }));
        AAdd(aCounties, new __Array(new __Usual[] { "LAK", "Lake", "35" }));
        AAdd(aCounties, new __Array(new __Usual[] { "LEE", "Lee", "36" }));
        AAdd(aCounties, new __Array(new __Usual[] { "LEO", "Leon", "37" }));
        AAdd(aCounties, new __Array(new __Usual[] { "LEV", "Levy", "38" }));
        AAdd(aCounties, new __Array(new __Usual[] { "LIB", "Liberty", "39" }));
        AAdd(aCounties, new __Array(new __Usual[] { "MAD", "Madison", "40" }));
        AAdd(aCounties, new __Array(new __Usual[] { "MAN", "Manatee", "41" }));
        AAdd(aCounties, new __Array(new __Usual[] { "MRN", "Marion", "42" }));
        AAdd(aCounties, new __Array(new __Usual[] { "MRT", "Martin", "43" }));
        AAdd(aCounties, new __Array(new __Usual[] { "MON", "Monroe", "44" }));
        AAdd(aCounties, new __Array(new __Usual[] { "NAS", "Nassau", "45" }));
        AAdd(aCounties, new __Array(new __Usual[] { "OKA", "Okaloosa", "46" }));
        AAdd(aCounties, new __Array(new __Usual[] { "OKE", "Okeechobee", "47" }));
        AAdd(aCounties, new __Array(new __Usual[] { "ORA", "Orange", "48" }));
        AAdd(aCounties, new __Array(new __Usual[] { "OSC", "Osceola", "49" }));
        AAdd(aCounties, new __Array(new __Usual[] { "PAL", "PalmBeach", "50" }));
        AAdd(aCounties, new __Array(new __Usual[] { "PAS", "Pasco", "51" }));
        AAdd(aCounties, new __Array(new __Usual[] { "PIN", "Pinellas", "52" }));
        AAdd(aCounties, new __Array(new __Usual[] { "POL", "Polk", "53" }));
        AAdd(aCounties, new __Array(new __Usual[] { "PUT", "Putnam", "54" }));
        AAdd(aCounties, new __Array(new __Usual[] { "STJ", "St.Johns", "55" }));
        AAdd(aCounties, new __Array(new __Usual[] { "STL", "St.Lucie", "56" }));
        AAdd(aCounties, new __Array(new __Usual[] { "SAN", "SantaRosa", "57" }));
        AAdd(aCounties, new __Array(new __Usual[] { "SAR", "Sarasota", "58" }));
        AAdd(aCounties, new __Array(new __Usual[] { "SEM", "Seminole", "59" }));
        AAdd(aCounties, new __Array(new __Usual[] { "SUM", "Sumter", "60" }));
        AAdd(aCounties, new __Array(new __Usual[] { "SUW", "Suwannee", "61" }));
        AAdd(aCounties, new __Array(new __Usual[] { "TAY", "Taylor", "62" }));
        AAdd(aCounties, new __Array(new __Usual[] { "UNI", "Union", "63" }));
        AAdd(aCounties, new __Array(new __Usual[] { "VOL", "Volusia", "64" }));
        AAdd(aCounties, new __Array(new __Usual[] { "WAK", "Wakulla", "65" }));
        AAdd(aCounties, new __Array(new __Usual[] { "WAL", "Walton", "66" }));
        AAdd(aCounties, new __Array(new __Usual[] { "WAS", "Washington", "67" }));

        // Returns a fresh array each time, so a caller may change it without affecting later
        // calls.
        return aCounties;
    }

    /// <summary>
    /// Takes the voter key and a target array as loosely typed arguments and returns NIL; the only
    /// result is what it writes into the array.
    /// </summary>
    public virtual __Usual FLVotes(params __Usual[] args)
    {
        // A null or short argument list does not throw here: a missing key or array becomes NIL. A
        // NIL array would then fail at the AFill cast below.
        int nArgs = args != null ? args.Length : 0;
        __Usual cSSN = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual aVotes = nArgs >= 2 ? args[1] : __Usual._NIL;

        // Blanks every slot first, so an election with no record, or with an "N" code, reads as a
        // single space rather than a value left by an earlier voter.
        AFill((__Array)aVotes, Space(1), __Usual._NIL, __Usual._NIL);

        ((VO.DataServer)WindowCommands.Functions.oVOTES).Seek(cSSN, false, false);
        // Seek does not use soft seek, so a missing key leaves no matching record and the loop
        // body never runs. The EoF test stops the walk at the end of the file even when the key
        // still compares equal.
        while (__Usual.__InexactEquals(((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._fssn), cSSN) && !(bool)((VO.DataServer)WindowCommands.Functions.oVOTES).EoF)
        {
            // ElectionDate and ColumnSeparator are instance members, not locals, so after the call
            // they still hold the values from the last record read.
            ElectionDate = (string)((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._eldate);

            // Maps each recognised election date to a column from 1 to 12, and any other date to
            // 0. For example, the third date in the chain gives ColumnSeparator 3, and the code
            // below then writes to array slot 2.
            if (__StringEquals(ElectionDate, "01/29/2008"))
                ColumnSeparator = 1;
            else if (__StringEquals(ElectionDate, "11/06/2007"))
                ColumnSeparator = 2;
            else if (__StringEquals(ElectionDate, "11/07/2006"))
                ColumnSeparator = 3;
            else if (__StringEquals(ElectionDate, "09/05/2006"))
                ColumnSeparator = 4;
            else if (__StringEquals(ElectionDate, "11/02/2004"))
                ColumnSeparator = 5;
            else if (__StringEquals(ElectionDate, "08/31/2004"))
                ColumnSeparator = 6;
            else if (__StringEquals(ElectionDate, "03/09/2004"))
                ColumnSeparator = 7;
            else if (__StringEquals(ElectionDate, "11/05/2002"))
                ColumnSeparator = 8;
            else if (__StringEquals(ElectionDate, "09/10/2002"))
                ColumnSeparator = 9;
            else if (__StringEquals(ElectionDate, "11/07/2000"))
                ColumnSeparator = 10;
            else if (__StringEquals(ElectionDate, "09/05/2000"))
                ColumnSeparator = 11;
            else if (__StringEquals(ElectionDate, "03/14/2000"))
                ColumnSeparator = 12;
            else
                ColumnSeparator = 0;

            // Records with an unrecognised date are skipped. The target array needs at least 12
            // slots, because the highest column writes to index 11.
            if (ColumnSeparator > 0)
            {
                ((__Array)aVotes)[ColumnSeparator - 1] = ((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._his_code);
                // An "N" history code is turned back into a blank, so it reads the same as having
                // no record. If the same date appears twice, the later record overwrites the
                // earlier one.
                if (__Usual.__InexactEquals(((__Array)aVotes)[ColumnSeparator - 1], "N"))
                {
                    ((__Array)aVotes)[ColumnSeparator - 1] = Space(1);
                }
            }

            ((VO.DataServer)WindowCommands.Functions.oVOTES).Skip(1);
        }

        // Callers must read the array they passed in; the return value carries nothing.
        return __Usual._NIL;
    }

    /// <summary>
    /// For every oVOTES record whose state id matches cSSN, writes one party letter into the
    /// matching position of cVotes. Afterwards, cParty is set from the earliest "R" or "D" found
    /// anywhere in the resulting string.
    /// </summary>
    public virtual __Usual GAElects(string cSSN, ref string cParty, ref string cVotes)
    {
        // The three working values are set again on every record, so nothing from one record
        // carries over to the next.
        string cPartyCd = "";
        string cElCd = "";
        uint nPos = 0;

        ((VO.DataServer)WindowCommands.Functions.oVOTES).Seek(cSSN, false, false);
        while (__Usual.__InexactEquals(((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._fstateid), cSSN) && !(bool)((VO.DataServer)WindowCommands.Functions.oVOTES).EoF)
        {
            // Chooses the letter to store: the first character of a non-empty party field,
            // otherwise "A" when the absentee flag is "Y", otherwise "X".
            if (!Empty(((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._fparty)))
            {
                cPartyCd = SubStr3((string)((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._fparty), 1, 1);
            }
            else if (__Usual.__InexactEquals(((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._fabsentee), "Y"))
            {
                cPartyCd = "A";
            }
            else
            {
                cPartyCd = "X";
            }
            // The election key is the date field followed directly by the type field, so only an
            // exact full-length string matches one of the cases below.
            cElCd = (string)(((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._feldate) + ((VO.DataServer)WindowCommands.Functions.oVOTES).FIELDGET(FieldSymbols._feltype));

            // Maps known election keys to 1-based string positions 2 through 17. Any other key
            // gives 0, and that record leaves cVotes unchanged.
            if (__StringEquals(cElCd, "20201204005"))
                nPos = 2;
            else if (__StringEquals(cElCd, "20201103003"))
                nPos = 3;
            else if (__StringEquals(cElCd, "20200811002"))
                nPos = 4;
            else if (__StringEquals(cElCd, "20200609001"))
                nPos = 5;
            else if (__StringEquals(cElCd, "20200324010"))
                nPos = 6;
            else if (__StringEquals(cElCd, "20181204004"))
                nPos = 7;
            else if (__StringEquals(cElCd, "20181106005"))
                nPos = 8;
            else if (__StringEquals(cElCd, "20181106003"))
                nPos = 9;
            else if (__StringEquals(cElCd, "20180724002"))
                nPos = 10;
            else if (__StringEquals(cElCd, "20180619006"))
                nPos = 11;
            else if (__StringEquals(cElCd, "20180522005"))
                nPos = 12;
            else if (__StringEquals(cElCd, "20180522001"))
                nPos = 13;
            else if (__StringEquals(cElCd, "20161108003"))
                nPos = 14;
            else if (__StringEquals(cElCd, "20160726002"))
                nPos = 15;
            else if (__StringEquals(cElCd, "20160524001"))
                nPos = 16;
            else if (__StringEquals(cElCd, "20160301010"))
                nPos = 17;
            else
                nPos = 0;

            // Each branch below replaces exactly one character at the 1-based position nPos and
            // keeps the rest of cVotes.
            if (nPos > 0)
            {
                if (nPos == 1)
                {
                    cVotes = cPartyCd + SubStr2(cVotes, 2);
                }
                else if (nPos == 16)
                {
                    cVotes = SubStr3(cVotes, 1, 15) + cPartyCd + SubStr2(cVotes, 17);
                }
                else
                {
                    // Worked example: with nPos = 3, cVotes "ABCDE" and letter "R", the result is
                    // "AB" + "R" + "DE" = "ABRDE". The string's length is kept only when cVotes
                    // already reaches position nPos.
                    cVotes = SubStr3(cVotes, 1, nPos - 1) + cPartyCd + SubStr2(cVotes, nPos + 1);
                }
            }
            ((VO.DataServer)WindowCommands.Functions.oVOTES).Skip(1);
        }

        uint nVR;
        uint nD;

        // At returns the 1-based position of the first occurrence, or 0 when the letter is absent.
        // It scans all of cVotes, including characters this method did not write.
        nVR = At("R", cVotes);
        nD = At("D", cVotes);

        // When both letters appear, the one nearer the start wins. For example, in " XR D", R is
        // at 3 and D at 5, so cParty becomes "R". The two positions cannot be equal, because they
        // hold different letters.
        if (nD > 0 && nVR > 0)
        {
            if (nD < nVR)
            {
                cParty = "D";
            }
            else
            {
                cParty = "R";
            }
        }
        else if (nVR > 0)
        {
            cParty = "R";
        }
        else if (nD > 0)
        {
            cParty = "D";
        }
        else
        {
            // A single space means neither letter was found. Letters such as "A" and "X" never
            // affect the result.
            cParty = " ";
        }

        // Both outputs reach the caller through the ref parameters; the NIL return carries
        // nothing.
        return __Usual._NIL;
    }
}
