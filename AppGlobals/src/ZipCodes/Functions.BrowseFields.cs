/*
 * Builds the ordered list of column descriptors for a person-record browse or import layout. Each
 * descriptor is a seven-element array holding name, type, length, decimals, caption, sort key and
 * description, and the order of the AddField calls is the order of the columns. Some columns are
 * always present. Others depend on which characters appear in cKeyStr or on the four boolean
 * flags. The user-defined columns take their type, length, decimals and caption from rows of
 * GLOaPUDEF, and the election columns are created only for the DFE and DPQ fields of GLOoIVSETSYS
 * that are not empty.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Appends one descriptor row to fields. The element positions are fixed as name, type,
        /// length, decimals, caption, sort key, description, so any code that reads these rows by
        /// position depends on this order.
        /// </summary>
        private static void AddField(__Array fields, string name, __Usual type, __Usual length, __Usual decimals, __Usual caption, __Usual sortKey, __Usual description)
        {
            RT.AAdd(fields, new __Array(new __Usual[] { name, type, length, decimals, caption, sortKey, description }));
        }

        public static __Array XBrowseFields(string cKeyStr, bool lSupport, bool lFinance, bool lElects, bool lNotes)
        {
            // fieldSymbol and caption are reused on every pass of both election loops and are
            // overwritten before each use.
            __Symbol fieldSymbol;
            string caption = "";
            __Array fields = new __Array(new __Usual[0]);
            // The default symbol marks a column that has no sort key; sortable columns pass a
            // PersonFields symbol instead.
            __Symbol noSort = default(__Symbol);

            // These three columns are added whatever the arguments, so the returned array is never
            // empty.
            AddField(fields, "BNAME", "C", 50, 0, "Name", PersonFields._sname, "Combines fields 3 through 7  (ignored by the import program)");
            AddField(fields, "BANO", "N", 7, 0, "File #", PersonFields._sano, "*Required* File Number");
            AddField(fields, "BKEY", "C", 1, 0, "Key", noSort, "1-Ind 2-Org 3-Customer 4-Vendor 5-Empl 6-Prospect");

            // Instr tests whether "1" occurs anywhere in cKeyStr. For cKeyStr "12" this block and
            // the company block both run, while "3" alone skips both.
            if (Core.Instr("1", cKeyStr))
            {
                AddField(fields, "BPREF", "C", PROGRAM_SETUP, 0, "Prefix", noSort, "Mr.\",\"Mrs.\",\"Dr.\", etc.");
                AddField(fields, "BFIRST", "C", 30, 0, "First", noSort, "First Name");
                AddField(fields, "BMIDDLE", "C", PROGRAM_SETUP, 0, "Middle", noSort, "Middle Name");
                AddField(fields, "BLAST", "C", PROGRAM_SETUP, 0, "Last", noSort, "Last Name");
                AddField(fields, "BSUFF", "C", 15, 0, "Suffix", noSort, "\"Jr.\",\"Sr.\",\"III\",\"MD\" ");
                AddField(fields, "BTITLE", "C", 30, 0, "Title", noSort, "Position or PAC/Company file Title");
                AddField(fields, "BGREETING", "C", GreetingLength, 0, "Greeting", noSort, "Personal greeting or salutation");
            }

            // The company column appears when cKeyStr contains "2" or "4". The individual-only
            // blocks test "1" separately, so a mixed key string gets both sets of columns.
            if (Core.Instr("2", cKeyStr) || Core.Instr("4", cKeyStr))
            {
                AddField(fields, "BCOMPANY", "C", 70, 0, "Company", noSort, "PAC/Company Name.  Disregard if KEY is\"1\". ");
            }

            AddField(fields, "BADDR1", "C", 40, 0, "Addr1", noSort, "First Address Line");
            AddField(fields, "BADDR2", "C", Address2Length, 0, "Addr2", noSort, "Second Address Line (if any)");

            AddField(fields, "BCITY", "C", 22, 0, "City", PersonFields._scity, "City");
            AddField(fields, "BSTATE", "C", 2, 0, "State", PersonFields._sstate, "State");
            AddField(fields, "BZIP", "C", 10, 0, "Zip", PersonFields._szip, "Zip Code in 99999-9999 format");

            // lSupport adds the type, code, description and date columns; the type and code
            // columns both carry sort keys.
            if (lSupport)
            {
                AddField(fields, "BTYPE", "C", 2, 0, "Type", PersonFields._stype, "** see below");
                AddField(fields, "BCODE", "C", 10, 0, "Code", PersonFields._scode, "Donor, Worker, Occupation, Contact or List Code, depending on TYPE  (see below)");
                AddField(fields, "BDESC", "C", 60, 0, "Description", noSort, "Code Description");
                AddField(fields, "BDATE", "D", 10, 0, "Date", PersonFields._sdate, "Code Date: MM/DD/YYYY format");
            }

            // lFinance adds the amount column, which has 2 decimals in a width of 12, and the
            // transaction column.
            if (lFinance)
            {
                AddField(fields, "BAMOUNT", "N", 12, 2, "Amount", PersonFields._samt, "999999999.99 format");
                AddField(fields, "BTRANS", "N", 7, 0, "Trans", PersonFields._strans, "Code Date: MM/DD/YYYY format");
            }

            if (Core.Instr("1", cKeyStr))
            {
                AddField(fields, "BEMPL", "C", 40, 0, "Empl", noSort, "Employer (Individuals only)");
                AddField(fields, "BOCCU", "C", OccupationLength, 0, "Occ", noSort, "Occupation (Industry CODE for Orgs.)");
            }

            AddField(fields, "BPHONE1", "C", 13, 0, "Home", noSort, "Home or Primary phone number");
            AddField(fields, "BPHONE2", "C", 13, 0, "Work", noSort, "Work phone (Individuals and PACs)");
            AddField(fields, "BPHONE3", "C", 13, 0, "Other", noSort, "Other phone (Individuals and PACs)");
            AddField(fields, "BCELL", "C", 13, 0, "Cell", noSort, "Mobile");
            AddField(fields, "BFAX", "C", 13, 0, "Fax", noSort, "Fax");

            if (Core.Instr("1", cKeyStr))
            {
                AddField(fields, "BSSN", "C", CandidateIdMode, 0, "Voter ID", PersonFields._sssn, "Voter ID");
            }

            // County is the only column triggered by either "1" or "P" in cKeyStr, so a key string
            // holding just "P" gets county without any of the other individual fields.
            if (Core.Instr("1", cKeyStr) || Core.Instr("P", cKeyStr))
            {
                AddField(fields, "BCOUNTY", "C", 3, 0, "County", PersonFields._scounty, "County Code");
            }

            if (Core.Instr("1", cKeyStr))
            {
                AddField(fields, "BMUNTWP", "C", PROGRAM_SETUP, 0, "Muntwp", noSort, "Municipality");
                AddField(fields, "BWARD", "C", 2, 0, "Ward", noSort, "Ward");
                AddField(fields, "BPCT", "C", 15, 0, "Precinct", noSort, "Precinct");
            }

            // Row 0 of GLOaPUDEF supplies the caption at element 0 and the type, length and
            // decimals at elements 2, 3 and 4. When element 0 is empty, the caption falls back to
            // "User-Defined_1" with an underscore and the description to "User-Defined 1" with a
            // space. The next four lines repeat this for rows 1 to 4.
            AddField(fields, "BUDEF1", GLOaPUDEF[0, 2], GLOaPUDEF[0, 3], GLOaPUDEF[0, 4], !RT.Empty(GLOaPUDEF[0, 0]) ? GLOaPUDEF[0, 0] : "User-Defined_1", PersonFields._sudef1, !RT.Empty(GLOaPUDEF[0, 0]) ? GLOaPUDEF[0, 0] : "User-Defined 1");
            AddField(fields, "BUDEF2", GLOaPUDEF[1, 2], GLOaPUDEF[1, 3], GLOaPUDEF[1, 4], !RT.Empty(GLOaPUDEF[1, 0]) ? GLOaPUDEF[1, 0] : "User-Defined_2", PersonFields._sudef2, !RT.Empty(GLOaPUDEF[1, 0]) ? GLOaPUDEF[1, 0] : "User-Defined 2");
            AddField(fields, "BUDEF3", GLOaPUDEF[2, 2], GLOaPUDEF[2, 3], GLOaPUDEF[2, 4], !RT.Empty(GLOaPUDEF[2, 0]) ? GLOaPUDEF[2, 0] : "User-Defined_3", PersonFields._sudef3, !RT.Empty(GLOaPUDEF[2, 0]) ? GLOaPUDEF[2, 0] : "User-Defined 3");
            AddField(fields, "BUDEF4", GLOaPUDEF[3, 2], GLOaPUDEF[3, 3], GLOaPUDEF[3, 4], !RT.Empty(GLOaPUDEF[3, 0]) ? GLOaPUDEF[3, 0] : "User-Defined_4", PersonFields._sudef4, !RT.Empty(GLOaPUDEF[3, 0]) ? GLOaPUDEF[3, 0] : "User-Defined 4");
            AddField(fields, "BUDEF5", GLOaPUDEF[4, 2], GLOaPUDEF[4, 3], GLOaPUDEF[4, 4], !RT.Empty(GLOaPUDEF[4, 0]) ? GLOaPUDEF[4, 0] : "User-Defined_5", PersonFields._sudef5, !RT.Empty(GLOaPUDEF[4, 0]) ? GLOaPUDEF[4, 0] : "User-Defined 5");

            // Position, HWM and record number come after the user-defined columns and are always
            // present.
            AddField(fields, "BPOS", "C", 1, 0, "Pos", PersonFields._sps, "(P)rimary or (S)econdary");
            AddField(fields, "BHWM", "C", 1, 0, "HWM", noSort, "Home, Work, or Mail");
            AddField(fields, "BRECORD", "N", 7, 0, "Record", PersonFields._srec, "Record Number");

            if (Core.Instr("1", cKeyStr))
            {
                AddField(fields, "BGENDER", "C", 1, 0, "Gender", noSort, "Gender");
                AddField(fields, "BDOB", "C", 8, 0, "DOB", noSort, "Birthdate");
                AddField(fields, "BYEAR", "C", 4, 0, "BYear", noSort, "Birth Year");
                AddField(fields, "BMONTH", "C", 9, 0, "BMonth", noSort, "Birth Month");
                AddField(fields, "BDAY", "C", 2, 0, "BDay", noSort, "Birth Day");
                AddField(fields, "BSPOUSE", "C", USER_ACCESS_SETUP, 0, "Spouse", noSort, "Spouse");
                AddField(fields, "BPARTY", "C", 2, 0, "Party", noSort, "Political Affil.");
            }

            // The district columns are numeric, unlike most of the character columns around them,
            // and each has its own sort key.
            AddField(fields, "BCONG", "N", 2, 0, "Cong", PersonFields._scong, "Congressional Dist.");
            AddField(fields, "BSENATE", "N", 2, 0, "Sen", PersonFields._ssenate, "State Senate Dist.");
            AddField(fields, "BHOUSE", "N", 3, 0, "House", PersonFields._shouse, "House/Assembly Dist.");

            AddField(fields, "BEMAIL1", "C", 60, 0, "Email_1", noSort, "EMail address");
            AddField(fields, "BEMAIL2", "C", 60, 0, "Email_2", noSort, "second email address");
            AddField(fields, "BWEBSITE", "C", 60, 0, "Website", noSort, "website / contact page");

            // lElects appends up to 24 election columns, then up to 24 PQ columns, then the
            // street-address part columns, in that order.
            if (lElects)
            {
                // For each n from 1 to 24 the field DFEn is read from GLOoIVSETSYS, and a column
                // BFEn is added only when that value is not empty. Gaps are therefore skipped
                // without renumbering, so if only DFE2 and DFE5 are set, the result holds BFE2 and
                // BFE5.
                for (int index = 1; index <= 24; index++)
                {
                    string number = index.ToString();
                    fieldSymbol = RT.String2Symbol("DFE" + number);
                    if (!RT.Empty(GLOoIVSETSYS.FIELDGET(fieldSymbol)))
                    {
                        // The caption is the first five characters, right-trimmed. For a value of
                        // "     General" those five characters are blank, so the caption becomes
                        // "EL_" plus the number.
                        caption = Core.RTrim(Core.SubStr3((string)GLOoIVSETSYS.FIELDGET(fieldSymbol), 1, 5));
                        if (RT.Empty(caption))
                        {
                            caption = "EL_" + number;
                        }
                        AddField(fields, "BFE" + number, "C", 1, 0, caption, noSort, caption);
                    }
                }
                // This pass mirrors the election loop for the DPQn fields, producing one-character
                // columns named BPQn with a "PQ_" fallback caption.
                for (int index = 1; index <= 24; index++)
                {
                    string number = index.ToString();
                    fieldSymbol = RT.String2Symbol("DPQ" + number);
                    if (!RT.Empty(GLOoIVSETSYS.FIELDGET(fieldSymbol)))
                    {
                        caption = Core.RTrim(Core.SubStr3((string)GLOoIVSETSYS.FIELDGET(fieldSymbol), 1, 5));
                        if (RT.Empty(caption))
                        {
                            caption = "PQ_" + number;
                        }
                        AddField(fields, "BPQ" + number, "C", 1, 0, caption, noSort, caption);
                    }
                }

                // The street-address part columns are added whenever lElects is set, whether or
                // not any DFE or DPQ field produced a column.
                AddField(fields, "BEVENODD ", "C", 1, 0, "O/E", noSort, "Odd/Even");
                AddField(fields, "BHOUSENUM", "C", 6, 0, "HNumber", noSort, "House Number");
                AddField(fields, "BHSUFFIX ", "C", 3, 0, "HSuffix", noSort, "HouseNum Suffix");
                AddField(fields, "BSTRDIR  ", "C", 2, 0, "Dir", noSort, "Direction");
                AddField(fields, "BSTREET  ", "C", 28, 0, "Street", noSort, "Street");
                AddField(fields, "BSTRTYPE ", "C", 4, 0, "Type", noSort, "Type");
                AddField(fields, "BSTRPOST ", "C", 2, 0, "Post Dir", noSort, "Post-Dir");
                AddField(fields, "BAPT     ", "C", 16, 0, "Apt", noSort, "Apartment Number");
            }

            if (lNotes)
            {
                // Notes is the last column when lNotes is set and, at 240 characters, the widest.
                AddField(fields, "BNOTES", "C", 240, 0, "Notes", 0, "Notepad Entries");
            }
            // The caller receives the array built above, and its length varies with cKeyStr, the
            // flags and the settings that are filled in.
            return fields;
        }
    }
}
