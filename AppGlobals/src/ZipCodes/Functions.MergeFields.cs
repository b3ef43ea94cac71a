/*
 * Builds the table of merge fields used for exporting and importing person records, and marks
 * which of them the current operator has selected. Each field is a row of eight values. The rows
 * are a fixed set of person, address, phone and district fields, then vote-history (DFE) and poll
 * (DPQ) rows for each slot filled in the system setup record, then a final notepad row. The
 * selection is read from the operator record at GLOnUSERRECN, which moves that record pointer as a
 * side effect. GLOnMRGLEN is set to the size of the fixed block so that other code can tell where
 * the standard export rows end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;


using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        #region Methods
        #region XMergeFields
        /// <summary>
        /// Returns a new array of rows, one per field, and sets the global GLOnMRGLEN along the
        /// way, so a caller that reads GLOnMRGLEN must call this first. The row order matters
        /// because the saved selection list refers to rows by their 1-based index in this array.
        /// </summary>
        public static __Array XMergeFields()
        {
            __Array aFieldList;
            __Array aMergeStruct = null;
            __Symbol symField;
            string cFriendly = "";
            string cField = "";
            UInt32 l, j, k;
            string cType;

            //**************************** (Begin) Merge Fields ****************************
            aFieldList = new __Array();
            // Each row is {selected flag, position, name, length, two numeric values, PersonFields
            // symbol or 0, description}. Only FILENUM and KEY start out selected, so they stay
            // selected whatever the operator saved.
            AAdd(aFieldList, new __Array(new object[] {true, 1, "FILENUM", 7, 0, 0, 0, "*Required* File Number or Vendor Code" }));
            AAdd(aFieldList, new __Array(new object[] { true, 2, "KEY", 1, 0, 0, 0, "(I)ndividual, (P)AC/Company or (M) for Vendor" }));
            // Rows with 0 in the symbol slot, such as ENVNAME, AMOUNT or ITEMCODE, have no person
            // field behind them.
            AAdd(aFieldList, new __Array(new object[] { false, 3, "NAME", 50, 1, 0, PersonFields._flookup, "Lookup Name" }));
            AAdd(aFieldList, new __Array(new object[] { false, 4, "PREFIX", 30, 1, 0, PersonFields._fpref, "Mr.\",\"Mrs.\",\"Dr.\", etc." }));
            AAdd(aFieldList, new __Array(new object[] { false, 5, "FIRSTNAME", 30, 1, 0, PersonFields._ffirst, "First Name" }));
            AAdd(aFieldList, new __Array(new object[] { false, 6, "MNAME", PROGRAM_SETUP, 1, 0, PersonFields._fmiddle, "Middle Name" }));
            AAdd(aFieldList, new __Array(new object[] { false, 7, "LASTNAME", 30, 1, 0, PersonFields._flast, "Last Name" }));
            AAdd(aFieldList, new __Array(new object[] { false, 8, "SUFFIX", 15, 1, 0, PersonFields._fsuff, "\"Jr.\",\"Sr.\",\"III\",\"MD\" " }));
            AAdd(aFieldList, new __Array(new object[] { false, 9, "ENVNAME", 50, 1, 0, 0, "Combines fields 3 through 7  (ignored by the import program)" }));
            AAdd(aFieldList, new __Array(new object[] { false, 10, "TITLE", 30, 1, 0, PersonFields._ftitle, "Position or PAC/Company file Title" }));
            AAdd(aFieldList, new __Array(new object[] { false, CandidateIdMode, "GREETING", GreetingLength, 1, 0, PersonFields._fgreeting, "Personal greeting or salutation" }));
            AAdd(aFieldList, new __Array(new object[] { false, 12, "COMPANY", 70, 1, 0, PersonFields._fcompany, "PAC/Company Name.  Disregard if KEY is\"I\". " }));
            AAdd(aFieldList, new __Array(new object[] { false, 13, "ADDRESS1", 40, 1, 0, PersonFields._faddr1, "First Address Line" }));
            AAdd(aFieldList, new __Array(new object[] { false, 14, "ADDRESS2", Address2Length, 1, 0, PersonFields._faddr2, "Second Address Line (if any)" }));
            AAdd(aFieldList, new __Array(new object[] { false, 15, "CITY", 22, 1, 0, PersonFields._fcity, "City" }));
            AAdd(aFieldList, new __Array(new object[] { false, 16, "STATE", 2, 1, 0, PersonFields._fstate, "State" }));
            AAdd(aFieldList, new __Array(new object[] { false, LOG_EDIT, "ZIP", 10, 1, 0, PersonFields._fzip, "Zip Code in 99999-9999 format" }));
            AAdd(aFieldList, new __Array(new object[] { false, 18, "AMOUNT", 12, 0, 0, 0, "999999999.99 format" }));
            AAdd(aFieldList, new __Array(new object[] { false, 19, "TYPE", 2, 0, 0, 0, "** see below" }));
            AAdd(aFieldList, new __Array(new object[] { false, PROGRAM_SETUP, "ITEMCODE", 10, 0, 0, 0, "Donor, Worker, Occupation, Contact or List Code, depending on TYPE  (see below)" }));
            AAdd(aFieldList, new __Array(new object[] { false, 21, "DESC", 60, 0, 0, 0, "Code Description" }));
            AAdd(aFieldList, new __Array(new object[] { false, 22, "ITEMDATE", 10, 0, 0, 0, "Code Date: MM/DD/YYYY format" }));
            AAdd(aFieldList, new __Array(new object[] { false, FCR12, "EMPLOYER", 40, 1, 0, PersonFields._fcompany, "Employer (Individuals only, except when Always Add Employer is checked" }));
            AAdd(aFieldList, new __Array(new object[] { false, FORMS_SETUP, "OCC", OccupationLength, 1, 0, PersonFields._foccu, "Occupation (Industry Code for Orgs.)" }));
            AAdd(aFieldList, new __Array(new object[] { false, USER_ACCESS_SETUP, "PHONE1", 13, 1, 0, PersonFields._ft1, "Home or Primary phone number" }));
            AAdd(aFieldList, new __Array(new object[] { false, ROUTING_SHEET_SETUP, "PHONE2", 13, 1, 0, PersonFields._ft2, "Work phone (Individuals and PACs)" }));
            AAdd(aFieldList, new __Array(new object[] { false, BOARDING_SETUP, "PHONE3", 13, 1, 0, PersonFields._ft3, "Other phone" }));
            AAdd(aFieldList, new __Array(new object[] { false, BOARDING_SETUP, "CELL", 13, 1, 0, PersonFields._fcell, "Cell phone" }));
            AAdd(aFieldList, new __Array(new object[] { false, 28, "FAX", 13, 1, 0, PersonFields._ffax, "Fax" }));
            AAdd(aFieldList, new __Array(new object[] { false, VIEW_REPORTS, "EMAIL1", 60, 1, 0, PersonFields._femail, "EMail address" }));
            AAdd(aFieldList, new __Array(new object[] { false, 30, "COUNTY", 3, 1, TDEV_ENDOFLINE, PersonFields._fcounty, "County Code" }));
            AAdd(aFieldList, new __Array(new object[] { false, 31, "GEO1", PROGRAM_SETUP, 1, TDEV_BEGOFDATA, PersonFields._fmuntwp, "Municipality" }));
            AAdd(aFieldList, new __Array(new object[] { false, BitsPerDword, "GEO2", 2, 1, TDEV_BEGOFDATA, PersonFields._fward, "Ward" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAR09, "GEO3", 15, 1, TDEV_BEGOFDATA, PersonFields._fpct, "Precinct" }));
            AAdd(aFieldList, new __Array(new object[] { false, Address2Length, "TRACT", CandidateIdMode, 1, TDEV_BEGOFDATA, PersonFields._ftract, "Census Tract and Block: 999999.9999" }));
            // The length of the UDEF rows comes from column 3 of GLOaPUDEF, and their description
            // comes from column 0. When that text is empty, the generic label "USER-DEFINED n" is
            // used instead.
            AAdd(aFieldList, new __Array(new object[] { false, FAR12, "UDEF1", GLOaPUDEF[0, 3],3, 1, PersonFields._fudef1, !Empty(GLOaPUDEF[0, 0]) ? GLOaPUDEF[0, 0] : "USER-DEFINED 1" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAR14, "UDEF2", GLOaPUDEF[1, 3],3, 2, PersonFields._fudef2, !Empty(GLOaPUDEF[1, 0]) ? GLOaPUDEF[1, 0] : "USER-DEFINED 2" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAR16, "UDEF3", GLOaPUDEF[2, 3],3, 3, PersonFields._fudef3, !Empty(GLOaPUDEF[2, 0]) ? GLOaPUDEF[2, 0] : "USER-DEFINED 3" }));
            AAdd(aFieldList, new __Array(new object[] { false, OccupationLength, "UDEF4", GLOaPUDEF[3, 3],3, 4, PersonFields._fudef4, !Empty(GLOaPUDEF[3, 0]) ? GLOaPUDEF[3, 0] : "USER-DEFINED 4" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAR24, "UDEF5", GLOaPUDEF[4, 3],3, 5, PersonFields._fudef5, !Empty(GLOaPUDEF[4, 0]) ? GLOaPUDEF[4, 0] : "USER-DEFINED 5" }));
            AAdd(aFieldList, new __Array(new object[] { false, 40, "UTIL", 8, 0, 0, 0, "Related Person in most cases" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAN06, "POS", 1, 0, 0, 0, "1 for Primary, 2 for Secondary" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAN08, "HWM", 1, 0, 0, 0, "Home, Work, or Mail" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAN09, "DP", 2, 1, TDEV_ENDOFLINE, PersonFields._fdp, "Delivery Point" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAN10, "CHKDIGIT", 1, 1, TDEV_ENDOFLINE, PersonFields._fchkdgt, "Delivery Point Checkdigit" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAN12, "CRRT", 4, 1, TDEV_ENDOFLINE, PersonFields._fcrrt, "Carrier Route" }));
            AAdd(aFieldList, new __Array(new object[] { false, GreetingLength, "NIXIE", 5, 1, TDEV_ENDOFLINE, PersonFields._fmail, "Nixie Codes" }));
            // This is taken before the second block is added, so it counts only the 47 rows added
            // so far. The "DEF" choice below uses it as its cutoff.
            GLOnMRGLEN = (int)ALen(aFieldList);

            AAdd(aFieldList, new __Array(new object[] { false, FAN18, "EMAIL2", 60, 2, 0, PersonFields._femail, "second email address" }));
            AAdd(aFieldList, new __Array(new object[] { false, FAN24, "GENDER", 1, 1, TDEV_BEGOFDATA, PersonFields._fsex, "Gender" }));
            AAdd(aFieldList, new __Array(new object[] { false, 49, "DOB", 8, 1, TDEV_BEGOFDATA, PersonFields._fdob, "YYYYMMDD format" }));
            AAdd(aFieldList, new __Array(new object[] { false, 50, "SPOUSE", USER_ACCESS_SETUP, 1, TDEV_BEGOFDATA, PersonFields._fspouse, "Spouse" }));
            AAdd(aFieldList, new __Array(new object[] { false, FTR08, "PARTY", 2, 1, TDEV_BEGOFDATA, PersonFields._fparty, "Political Affil." }));
            AAdd(aFieldList, new __Array(new object[] { false, 52, "CONGRESS", 2, 1, TDEV_BEGOFPAGE, PersonFields._fcong, "Congressional Dist." }));
            AAdd(aFieldList, new __Array(new object[] { false, FTR10, "SENATE", 2, 1, TDEV_BEGOFPAGE, PersonFields._fsenate, "State Senate Dist." }));
            AAdd(aFieldList, new __Array(new object[] { false, FTR12, "HOUSE", 3, 1, TDEV_BEGOFPAGE, PersonFields._fhouse, "House/Assembly Dist." }));
            AAdd(aFieldList, new __Array(new object[] { false, CandInfoLength, "PH1_DESC", 15, 0, 0, PersonFields._ft1desc, "Phone 1 Description" }));
            AAdd(aFieldList, new __Array(new object[] { false, FTR18, "PH1_EXT", 6, 0, 0, PersonFields._ft1ext, "Phone 1 Extension" }));
            AAdd(aFieldList, new __Array(new object[] { false, FTR24, "PH2_DESC", 15, 0, 0, PersonFields._ft2desc, "Phone 2 Description" }));
            AAdd(aFieldList, new __Array(new object[] { false, FLU08, "PH2_EXT", 6, 0, 0, PersonFields._ft2ext, "Phone 2 Extension" }));
            AAdd(aFieldList, new __Array(new object[] { false, FLU10, "PH3_DESC", 15, 0, 0, PersonFields._ft3desc, "Phone 3 Description" }));
            AAdd(aFieldList, new __Array(new object[] { false, 60, "PH3_EXT", 6, 0, 0, PersonFields._ft3ext, "Phone 3 Extension" }));
            // l starts at the current row count, 61. Each DFE, DPQ and NOTES row then takes the
            // next number with ++l, so the first extra row gets position 62.
            l = ALen(aFieldList);
            for (j = 1; j <= 24; j++)
            {
                // Str(j, 2) pads single digits to width 2, for example " 5", and LTrim removes the
                // space. This gives the setup field names DFE1 through DFE24.
                symField = String2Symbol("DFE" + LTrim(Str(j, 2)));
                if (!Empty(GLOoIVSETSYS.FIELDGET(symField)))
                {
                    // The setup value is split into a short name (characters 1 to 5) and a
                    // description (character 6 onward), and each part is right-trimmed.
                    cFriendly = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(symField), 1, 5));
                    cField = RTrim(SubStr2((string)GLOoIVSETSYS.FIELDGET(symField), 6));
                    if (Empty(cFriendly))
                    {
                        // With a blank short name, the first five characters of the description
                        // are upper-cased to make one. For example, "     Runoff race" yields
                        // "RUNOF", while a blank description is filled from the short name
                        // instead.
                        cFriendly = RTrim(Upper(SubStr3(cField, 1, 5)));
                    }
                    else if (Empty(cField))
                    {
                        cField = cFriendly;
                    }
                    // For these rows the sixth value holds the slot number j, so rows that share
                    // the _fvotes symbol can still be told apart.
                    AAdd(aFieldList, new __Array(new object[] { false, ++l, cFriendly, 1, 1, j, PersonFields._fvotes, cField }));
                }
            }
            for (j = 1; j <= 24; j++)
            {
                // Works the same way as the DFE loop but reads DPQ1 through DPQ24 and tags each
                // row with _fpoll. Rows are added only for slots that are not empty, so the row
                // count depends on the setup record.
                symField = String2Symbol("DPQ" + LTrim(Str(j, 2)));
                if (!Empty(GLOoIVSETSYS.FIELDGET(symField)))
                {
                    cFriendly = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(symField), 1, 5));
                    cField = RTrim(SubStr2((string)GLOoIVSETSYS.FIELDGET(symField), 6));
                    if (Empty(cFriendly))
                    {
                        cFriendly = RTrim(Upper(SubStr3(cField, 1, 5)));
                    }
                    else if (Empty(cField))
                    {
                        cField = cFriendly;
                    }
                    AAdd(aFieldList, new __Array(new object[] { false, ++l, cFriendly, 1, 1, j, PersonFields._fpoll, cField }));
                }
            }
            // NOTES is always the last row, so its index moves with the number of DFE and DPQ
            // slots that are filled.
            AAdd(aFieldList, new __Array(new object[] { false, ++l, "NOTES", 240, 6, 0, PersonFields._npad, "Notepad Entries" }));
            // Get Whatever is Saved In System Setup
            GLOoIVOPERID.GoTo(GLOnUSERRECN);
            // The first three characters of the saved value select the mode: "DEF", "ALL", or
            // blank for an explicit list.
            cType = SubStr3((string)GLOoIVOPERID.FIELDGET(PersonFields._f43merge1), 1, 3);
            if (Empty(cType))
            {
                // The explicit list runs from character 4 of _f43merge1 and continues into
                // _f43merge2, so a long selection can span both fields.
                cField = RTrim(SubStr2((string)GLOoIVOPERID.FIELDGET(PersonFields._f43merge1), 4));
                cField = RTrim(cField + (string)GLOoIVOPERID.FIELDGET(PersonFields._f43merge2));
                k = SLen(cField);
                aMergeStruct = new __Array();
                // The list is read in three-character chunks, each turned into a number with Val.
                // For example, "  1  2 15" yields 1, 2 and 15. aMergeStruct is created only in
                // this blank-mode branch, and only the blank-mode branch below reads it.
                for (j = 1; j <= k; j += 3)
                {
                    AAdd(aMergeStruct, Val(SubStr3(cField, j, 3)));
                }
            }
            // Flags are only ever set to true here, never cleared. Any other value of cType leaves
            // only the two required rows selected.
            for (j = 1; j <= ALen(aFieldList); j++) 
            {
                if (cType == "DEF")
                {
                    // GLOnMRGLEN is the row count captured after the NIXIE row, so "DEF" selects
                    // the rows up to it (positions repeat 27 for PHONE3 and CELL).
                    if (j <= GLOnMRGLEN) aFieldList[(int)j - 1, 0] = true;
                } else if (cType == "ALL")
                {
                    // "ALL" selects every row, including the DFE, DPQ and NOTES rows that vary
                    // with the setup.
                    aFieldList[(int)j - 1, 0] = true;
                } else if (Empty(cType))
                {
                    // The saved list holds the row numbers MergeParamDiag saved (its server's
                    // RecNo), so it is matched by row.
                    if (AScan(aMergeStruct, j) != 0) aFieldList[(int)j - 1, 0] = true;
                }
            }
            // The caller gets the full table, both selected and unselected rows, with each row's
            // flag showing the operator's saved choice.
            return aFieldList;
        }

        #endregion
        #endregion
    }
}
