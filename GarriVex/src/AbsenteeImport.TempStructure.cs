/*
 * Builds the column layout of a temporary table for an absentee import, picking one of five fixed
 * layouts by the import-type code in cImportType. TempStru returns an array of rows, and each row
 * holds a field name, a type letter, a width and a decimal count. Rows are appended in the order
 * the columns appear. In every layout shown, each column is character type with zero decimals, so
 * dates and codes are held as text. An unknown code gives an empty array rather than an error.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;

public partial class AbsenteeImport : MergeImport
{
    /// <summary>
    /// The params argument x is never read, so the result depends only on cImportType. The array is
    /// returned typed as __Usual.
    /// </summary>
    public virtual __Usual TempStru(params __Usual[] x)
    {
        // Wraps the four values in a new four-element array, so no two rows share storage. For
        // example, Row("ZIP", "C", 10, 0) gives {"ZIP", "C", 10, 0}.
        __Array Row(string name, string type, int width, int dec) =>
            new __Array(new __Usual[] { name, type, width, dec });

        // Starts empty and grows through AAdd, so the row count equals the number of AAdd calls in
        // the branch taken. It stays zero when no code matches.
        __Array y = new __Array(new __Usual[0]);
        // The codes are tested in turn and only the first match adds rows. INAB gives 30 rows,
        // whose widths add up to 931 characters.
        if (__StringEquals(cImportType, "INAB"))
        {
            // 1. Last Name
            AAdd(y, Row("LASTNAME", "C", 23, 0));

            // 2. First Name
            AAdd(y, Row("FIRSTNAME ", "C", 21, 0));

            // 3. Middle Name
            AAdd(y, Row("MNAME", "C", 1, 0));

            // 4. Suffix
            AAdd(y, Row("SUFFIX", "C", 3, 0));

            // 5. Name
            AAdd(y, Row("NAME", "C", 50, 0));

            // 6. CSZ
            AAdd(y, Row("CSZ", "C", 71, 0));

            // 7. CSZ2
            AAdd(y, Row("CSZ2", "C", 116, 0));

            // 8. Voter_17
            AAdd(y, Row("VOTER_17", "C", 1, 0));

            // 9. Method of Contact
            AAdd(y, Row("MOC", "C", 2, 0));

            // 10. Status
            AAdd(y, Row("ABSTATUS", "C", 13, 0));

            // 11. Request Date
            AAdd(y, Row("REQDATE", "C", 10, 0));

            // 12. Sent Date
            AAdd(y, Row("SENTDATE", "C", 19, 0));

            // 13. Received Date
            AAdd(y, Row("RECVDATE", "C", 9, 0));

            // 14. Receipt Type
            AAdd(y, Row("RCPTTYPE", "C", 15, 0));

            // 15. Type of Vote
            AAdd(y, Row("VOTETYPE", "C", 15, 0));

            // 16. Reason
            AAdd(y, Row("REASON", "C", 47, 0));

            // 17. PROV
            AAdd(y, Row("PROV", "C", 1, 0));

            // 18. COUNTY
            AAdd(y, Row("COUNTY", "C", 11, 0));

            // 19. GEO1
            AAdd(y, Row("GEO1", "C", 23, 0));

            // 20. GEO3
            AAdd(y, Row("GEO3", "C", 27, 0));

            // 21. POA_Name
            AAdd(y, Row("POA_NAME", "C", 2, 0));

            // 22. POA_Filing
            AAdd(y, Row("POA_FILING", "C", 1, 0));

            // 23. DISTINFO distribution info
            AAdd(y, Row("DISTINFO", "C", 250, 0));

            // 24. Address1
            AAdd(y, Row("ADDRESS1", "C", 46, 0));

            // 25. Address2
            AAdd(y, Row("ADDRESS2", "C", 44, 0));

            // 26. Address3
            AAdd(y, Row("ADDRESS3", "C", 45, 0));

            // 27. City
            AAdd(y, Row("CITY", "C", 23, 0));

            // 28. State
            AAdd(y, Row("STATE", "C", 2, 0));

            // 29. Zip Code
            AAdd(y, Row("ZIP", "C", 10, 0));

            // 30. Country
            AAdd(y, Row("COUNTRY", "C", 30, 0));
        }
        else if (__StringEquals(cImportType, "NDAB"))
        {
            // NDAB gives 29 rows. The F-prefixed and M-prefixed address fields are separate column
            // sets, and each ZIP is split into a five-character column and a four-character ZIP4
            // column.
            AAdd(y, Row("FHOUSE", "C", 11, 0));

            AAdd(y, Row("FCNTYNAME", "C", 13, 0));

            AAdd(y, Row("ELECTION", "C", 5, 0));

            AAdd(y, Row("FSSN", "C", 6, 0));

            AAdd(y, Row("FLAST", "C", 19, 0));

            AAdd(y, Row("FFIRST", "C", 15, 0));

            AAdd(y, Row("FMIDDLE", "C", 18, 0));

            AAdd(y, Row("FPREF", "C", 3, 0));

            AAdd(y, Row("FSUFF", "C", 3, 0));

            AAdd(y, Row("FADDR1", "C", 32, 0));

            AAdd(y, Row("FCTY", "C", 15, 0));

            AAdd(y, Row("FSTATE", "C", 2, 0));

            AAdd(y, Row("FZIP", "C", 5, 0));

            AAdd(y, Row("FZIP4", "C", 4, 0));

            AAdd(y, Row("MADDR1", "C", 37, 0));

            // MADDR2 through MADDR4 are declared one character wide each.
            AAdd(y, Row("MADDR2", "C", 1, 0));

            AAdd(y, Row("MADDR3", "C", 1, 0));

            AAdd(y, Row("MADDR4", "C", 1, 0));

            AAdd(y, Row("MCITY", "C", 25, 0));

            AAdd(y, Row("MSTATE", "C", 2, 0));

            AAdd(y, Row("MZIP", "C", 5, 0));

            AAdd(y, Row("MZIP4", "C", 4, 0));

            AAdd(y, Row("DESC_SHORT", "C", 39, 0));

            AAdd(y, Row("PCT_PART", "C", 39, 0));

            AAdd(y, Row("REQ_DATE", "C", 15, 0));

            AAdd(y, Row("SENT_DATE", "C", 15, 0));

            AAdd(y, Row("RETURNED", "C", 15, 0));

            AAdd(y, Row("STATUS", "C", 8, 0));

            AAdd(y, Row("REASON", "C", 11, 0));
        }
        else if (__StringEquals(cImportType, "CUAB"))
        {
            // CUAB gives 22 rows. These names are padded with trailing spaces to ten characters
            // and are returned as written, untrimmed, so any exact string match on them must
            // include the spaces.
            AAdd(y, Row("VOTERID   ", "C", 11, 0));

            AAdd(y, Row("FIRSTNAME ", "C", 20, 0));

            AAdd(y, Row("MNAME     ", "C", 20, 0));

            AAdd(y, Row("LASTNAME  ", "C", 20, 0));

            AAdd(y, Row("SUFFIX    ", "C", 10, 0));

            AAdd(y, Row("DISTRICT  ", "C", 20, 0));

            AAdd(y, Row("PRECINCT  ", "C", 24, 0));

            AAdd(y, Row("PARTY     ", "C", 5, 0));

            AAdd(y, Row("HOUSENUM  ", "C", 7, 0));

            AAdd(y, Row("PREDIR    ", "C", 2, 0));

            AAdd(y, Row("STREET    ", "C", 20, 0));

            AAdd(y, Row("TYPE      ", "C", 4, 0));

            AAdd(y, Row("APT       ", "C", 12, 0));

            AAdd(y, Row("CITY      ", "C", 20, 0));

            AAdd(y, Row("STATE     ", "C", 2, 0));

            AAdd(y, Row("ZIP       ", "C", 10, 0));

            AAdd(y, Row("CAREOF    ", "C", 40, 0));

            AAdd(y, Row("MAILSTREET", "C", 40, 0));

            AAdd(y, Row("MAILCITY  ", "C", 37, 0));

            AAdd(y, Row("MAILSTATE ", "C", 2, 0));

            AAdd(y, Row("MAILZIP   ", "C", 10, 0));

            AAdd(y, Row("COUNTRY   ", "C", 16, 0));
        }
        else if (__StringEquals(cImportType, "CUAR"))
        {
            // CUAR begins with the same twelve columns and widths as CUAB. It then puts the
            // mailing fields before APT, CITY, STATE, ZIP and CAREOF, and adds four more columns,
            // for 26 rows in all. Array position is column order, so the two layouts cannot be
            // read by the same indexes.
            AAdd(y, Row("VOTERID   ", "C", 11, 0));

            AAdd(y, Row("FIRSTNAME ", "C", 20, 0));

            AAdd(y, Row("MNAME     ", "C", 20, 0));

            AAdd(y, Row("LASTNAME  ", "C", 20, 0));

            AAdd(y, Row("SUFFIX    ", "C", 10, 0));

            AAdd(y, Row("DISTRICT  ", "C", 20, 0));

            AAdd(y, Row("PRECINCT  ", "C", 24, 0));

            AAdd(y, Row("PARTY     ", "C", 5, 0));

            AAdd(y, Row("HOUSENUM  ", "C", 7, 0));

            AAdd(y, Row("PREDIR    ", "C", 2, 0));

            AAdd(y, Row("STREET    ", "C", 20, 0));

            AAdd(y, Row("TYPE      ", "C", 4, 0));

            AAdd(y, Row("MAILSTREET", "C", 34, 0));

            AAdd(y, Row("MAILCITY  ", "C", 20, 0));

            AAdd(y, Row("MAILSTATE ", "C", 2, 0));

            // COUNTRY is one character wide here against 16 in CUAB, and it comes before MAILZIP
            // instead of last. MAILSTREET, MAILCITY and CAREOF are also narrower than in CUAB.
            AAdd(y, Row("COUNTRY   ", "C", 1, 0));

            AAdd(y, Row("MAILZIP   ", "C", 10, 0));

            AAdd(y, Row("APT       ", "C", 12, 0));

            AAdd(y, Row("CITY      ", "C", 20, 0));

            AAdd(y, Row("STATE     ", "C", 2, 0));

            AAdd(y, Row("ZIP       ", "C", 10, 0));

            AAdd(y, Row("CAREOF    ", "C", 25, 0));

            AAdd(y, Row("CHALLENGED", "C", 1, 0));

            // DATERETURN and ELECTIONDA stay ten-character text columns, so no date conversion
            // happens in this layout.
            AAdd(y, Row("DATERETURN", "C", 10, 0));

            AAdd(y, Row("ELECTIONDA", "C", 10, 0));

            AAdd(y, Row("MESSAGE   ", "C", 1, 0));
        }
        else if (__StringEquals(cImportType, "FLEV"))
        {
            // Field Name, Type, Width, Dec
            AAdd(y, Row("VOTERID", "C", 10, 0));
            // FLEV is the largest layout at 46 rows. Its FULLNAME and FORM_ADDR columns sit
            // alongside the separate name and street-part columns that follow.
            AAdd(y, Row("FULLNAME", "C", 55, 0));
            AAdd(y, Row("LASTNAME", "C", 25, 0));
            AAdd(y, Row("FIRSTNAME", "C", 20, 0));
            AAdd(y, Row("MNAME", "C", 20, 0));
            AAdd(y, Row("SUFFIX", "C", 4, 0));
            AAdd(y, Row("FORM_ADDR", "C", 81, 0));
            AAdd(y, Row("CITY_STATE", "C", 40, 0));
            AAdd(y, Row("ZIP_CNTRY", "C", 40, 0));
            AAdd(y, Row("ADDRESS1", "C", 81, 0));
            AAdd(y, Row("HOUSENUM", "C", 8, 0));
            AAdd(y, Row("HSUFFIX", "C", 2, 0));
            AAdd(y, Row("STRDIR", "C", 2, 0));
            AAdd(y, Row("STREET", "C", 30, 0));
            AAdd(y, Row("STRTYPE", "C", 4, 0));
            AAdd(y, Row("STRPOST", "C", 2, 0));
            AAdd(y, Row("UNIT", "C", 5, 0));
            AAdd(y, Row("APT", "C", 15, 0));
            AAdd(y, Row("ZIP", "C", 12, 0));
            AAdd(y, Row("CITY", "C", 20, 0));
            AAdd(y, Row("MAILADDR1", "C", 40, 0));
            AAdd(y, Row("MAILADDR2", "C", 40, 0));
            AAdd(y, Row("MAILADDR3", "C", 40, 0));
            AAdd(y, Row("MAILADDR4", "C", 40, 0));
            AAdd(y, Row("MAILCITY", "C", 25, 0));
            AAdd(y, Row("MAILSTATE", "C", 2, 0));
            AAdd(y, Row("MAILZIP", "C", 12, 0));
            AAdd(y, Row("MCOUNTRY", "C", 25, 0));
            AAdd(y, Row("RACE", "C", 1, 0));
            AAdd(y, Row("SEX", "C", 1, 0));
            // DOB and REGDATE are 11-character text columns rather than a date type.
            AAdd(y, Row("DOB", "C", 11, 0));
            AAdd(y, Row("REGDATE", "C", 11, 0));
            AAdd(y, Row("CONG", "C", 2, 0));
            AAdd(y, Row("PARTY", "C", 3, 0));
            AAdd(y, Row("GEO3", "C", 5, 0));
            AAdd(y, Row("HOUSE", "C", 2, 0));
            AAdd(y, Row("SENATE", "C", 2, 0));
            AAdd(y, Row("COMMDIST", "C", 2, 0));
            AAdd(y, Row("SCHDIST", "C", 2, 0));
            AAdd(y, Row("ASSIST", "C", 1, 0));
            AAdd(y, Row("MFLAG", "C", 1, 0));
            AAdd(y, Row("CITYCODE", "C", 2, 0));
            AAdd(y, Row("GEO2", "C", 3, 0));
            AAdd(y, Row("PHONE1", "C", 13, 0));
            AAdd(y, Row("STATUS", "C", 3, 0));
            AAdd(y, Row("EMAIL", "C", 60, 0));
        }
        // Each call builds a new array, so a caller may change the result without affecting later
        // calls.
        return y;
    }
}
