/*
 * Turns short codes kept in records into display text: states, record key kinds, nixie codes,
 * transaction types, sort orders, social networks, record types and a precinct line. Most methods
 * are self-contained if/else chains over string literals. Unmatched input ends up as an empty
 * string, as the input itself, or as an "Unknown" text, depending on the method. A few methods
 * read shared globals: XSayNixie and XSayPrecinct seek in the tables GLOoIVCODES0 and
 * GLOoIVCOUNTY, PgyrText and ReportCategoryText scan PgyrList and GLOaRPTCAT, and XSaySort and
 * XSayType read GLOaPUDEF and GLOcLOCLABEL, so those must be set up before these methods run.
 * XSayKeyCode works in the opposite direction, turning a typed name back into the one-character
 * key that XSayKey and XSayKeyAbbrv decode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XSharp;
using XSharp.RDD.Support;
using System.Data.Common;
using XSharp.RDD;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

#pragma warning disable 219

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Maps a one-letter comparison code to operator text: "G" gives "&gt;=", "L" gives "&lt;="
        /// and "E" gives "=". "R" and every unlisted code both give an empty string, so a caller
        /// cannot tell them apart from the result.
        /// </summary>
        public static string ComparisonOperatorText(string cVar)
        {
            string cSym;

            if (__StringEquals(cVar, "G"))
            {
                cSym = ">=";
            }
            else if (__StringEquals(cVar, "L"))
            {
                cSym = "<=";
            }
            else if (__StringEquals(cVar, "E"))
            {
                cSym = "=";
            }
            else if (__StringEquals(cVar, "R"))
            {
                cSym = String.Empty;
            }
            else
            {
                cSym = String.Empty;
            }

            return cSym;
        }

        /// <summary>
        /// Maps a one-letter address kind to a label. Any code other than H, W or M, blank
        /// included, returns an empty string.
        /// </summary>
        public static string XSayHomeWork(string cHW)
        {
            string cType;

            if (__StringEquals(cHW, "H"))
            {
                cType = "Home";
            }
            else if (__StringEquals(cHW, "W"))
            {
                cType = "Work";
            }
            else if (__StringEquals(cHW, "M"))
            {
                cType = "Mail";
            }
            else
            {
                cType = String.Empty;
            }

            return cType;
        }

        /// <summary>
        /// Decodes a record key. The digits 1 to 6 are tested first, then blank input, then the
        /// letters I, P and M, which share labels with the digits 1, 2 and 4. Any other input gives
        /// "Unknown " plus the input, e.g. "9" gives "Unknown 9".
        /// </summary>
        public static string XSayKey(string cKey)
        {
            string cKeyUsage = String.Empty;

            if (__StringEquals(cKey, "1"))
            {
                cKeyUsage = "Individual";
            }
            else if (__StringEquals(cKey, "2"))
            {
                cKeyUsage = "Organization";
            }
            else if (__StringEquals(cKey, "3"))
            {
                cKeyUsage = "Customer";
            }
            else if (__StringEquals(cKey, "4"))
            {
                cKeyUsage = "Vendor";
            }
            else if (__StringEquals(cKey, "5"))
            {
                cKeyUsage = "Employee";
            }
            else if (__StringEquals(cKey, "6"))
            {
                cKeyUsage = "Prospect";
            }
            else if (Empty(cKey))
            {
                cKeyUsage = String.Empty;
            }
            else if (__StringEquals(cKey, "I"))
            {
                cKeyUsage = "Individual";
            }
            else if (__StringEquals(cKey, "P"))
            {
                cKeyUsage = "Organization";
            }
            else if (__StringEquals(cKey, "M"))
            {
                cKeyUsage = "Vendor";
            }
            else
            {
                cKeyUsage = "Unknown " + cKey;
            }

            return cKeyUsage;
        }

        /// <summary>
        /// Short form of XSayKey with the same codes and the same order of tests. There is no Empty
        /// branch here, so anything the tests do not match falls to "Unk:" followed by the input,
        /// e.g. "Q" gives "Unk:Q".
        /// </summary>
        public static string XSayKeyAbbrv(string cKey)
        {
            string cKeyUsage = String.Empty;

            if (__StringEquals(cKey, "1"))
            {
                cKeyUsage = "Ind";
            }
            else if (__StringEquals(cKey, "2"))
            {
                cKeyUsage = "Org";
            }
            else if (__StringEquals(cKey, "3"))
            {
                cKeyUsage = "Cust";
            }
            else if (__StringEquals(cKey, "4"))
            {
                cKeyUsage = "Ven";
            }
            else if (__StringEquals(cKey, "5"))
            {
                cKeyUsage = "Empl";
            }
            else if (__StringEquals(cKey, "6"))
            {
                cKeyUsage = "Pros";
            }
            else if (__StringEquals(cKey, "I"))
            {
                cKeyUsage = "Ind";
            }
            else if (__StringEquals(cKey, "P"))
            {
                cKeyUsage = "Org";
            }
            else if (__StringEquals(cKey, "M"))
            {
                cKeyUsage = "Ven";
            }
            else
            {
                cKeyUsage = "Unk:" + cKey;
            }

            return cKeyUsage;
        }

        /// <summary>
        /// Converts a typed name back to a key digit. The name is upper-cased and trimmed, and then
        /// Instr checks whether it occurs anywhere inside each "FULL/SHORT" literal. So a whole
        /// word, its abbreviation or any fragment matches, e.g. "ven" becomes "VEN", which occurs
        /// in "VENDOR/VEN", and gives "4".
        /// </summary>
        public static string XSayKeyCode(string cKeyName)
        {
            string cKeyCode = String.Empty;

            cKeyName = AllTrim(Upper(cKeyName));
            // The tests run in a fixed order and the first literal that contains the name wins. A
            // fragment that occurs in several literals therefore gets the earliest code.
            if (Instr(cKeyName, "INDIVIDUAL/IND"))
            {
                cKeyCode = "1";
            }
            else if (Instr(cKeyName, "ORGANIZATION/ORG"))
            {
                cKeyCode = "2";
            }
            else if (Instr(cKeyName, "CUSTOMER/CUST"))
            {
                cKeyCode = "3";
            }
            else if (Instr(cKeyName, "VENDOR/VEN"))
            {
                cKeyCode = "4";
            }
            else if (Instr(cKeyName, "EMPLOYEE/EMPL"))
            {
                cKeyCode = "5";
            }
            else if (Instr(cKeyName, "PROSPECT/PROS"))
            {
                cKeyCode = "6";
            }
            else
            {
                // With no match the result is a single blank rather than an empty string, which
                // keeps it one character wide like the digit codes.
                cKeyCode = " ";
            }

            return cKeyCode;
        }

        /// <summary>
        /// Decodes a nixie (undeliverable or do-not-mail) code. Built-in codes are matched first.
        /// Any other non-empty code is looked up in the GLOoIVCODES0 table, and empty input returns
        /// an empty string without touching the table.
        /// </summary>
        public static string XSayNixie(string cNixie)
        {
            string cNixName = String.Empty;
            string cCurOrd = String.Empty;

            cNixName = String.Empty;

            // Each literal is four characters wide, with shorter codes right-padded with blanks,
            // e.g. "NO" followed by two spaces.
            if (__StringEquals(cNixie, "NO  "))
            {
                cNixName = "No Mail";
            }
            else if (__StringEquals(cNixie, "NOI "))
            {
                cNixName = "Inactive";
            }
            else if (__StringEquals(cNixie, "NOV "))
            {
                cNixName = "Inactive Voter";
            }
            else if (__StringEquals(cNixie, "NOO "))
            {
                cNixName = "No Mail: Opponent";
            }
            else if (__StringEquals(cNixie, "NOD "))
            {
                cNixName = "No Mail: Out of Dist.";
            }
            else if (__StringEquals(cNixie, "NOS "))
            {
                cNixName = "No Mail: Out of State";
            }
            else if (__StringEquals(cNixie, "NXN "))
            {
                cNixName = "No Such Number";
            }
            else if (__StringEquals(cNixie, "NXF "))
            {
                cNixName = "Forward Order Expired";
            }
            else if (__StringEquals(cNixie, "NXU "))
            {
                cNixName = "Attempted Not Known";
            }
            else if (__StringEquals(cNixie, "NXL "))
            {
                cNixName = "Moved, Left No Address";
            }
            else if (__StringEquals(cNixie, "NXA "))
            {
                cNixName = "Not Deliverable";
            }
            else if (__StringEquals(cNixie, "NXP "))
            {
                cNixName = "PO Box Closed";
            }
            else if (__StringEquals(cNixie, "NXI "))
            {
                cNixName = "Insufficient Address";
            }
            else if (__StringEquals(cNixie, "NX  "))
            {
                cNixName = "Other Nixie Code";
            }
            else if (__StringEquals(cNixie, "NXD "))
            {
                cNixName = "Deceased";
            }
            else if (__StringEquals(cNixie, "NXVF"))
            {
                cNixName = "VotrReg Canceled: Felon";
            }
            else if (__StringEquals(cNixie, "NXVT"))
            {
                cNixName = "VotrReg Canceled: Transfer Out";
            }
            else if (__StringEquals(cNixie, "NXVO"))
            {
                cNixName = "VotrReg Canceled: Out of State";
            }
            else if (__StringEquals(cNixie, "NXVE"))
            {
                cNixName = "VotrReg Canceled: Registrar Error";
            }
            else if (__StringEquals(cNixie, "NXVI"))
            {
                cNixName = "VotrReg Canceled: Ineligible";
            }
            else if (__StringEquals(cNixie, "NXVD"))
            {
                cNixName = "VotrReg Canceled: Declared Non-Citizen";
            }
            else if (__StringEquals(cNixie, "NXVM"))
            {
                cNixName = "VotrReg Canceled: Mentally Incapacitated";
            }
            else if (!Empty(cNixie))
            {
                // The name of the active order is saved so it can be put back after the seek.
                cCurOrd = (string)GLOoIVCODES0.OrderInfo(DBOI_NAME);
                // The order is switched only when it differs, which avoids needless order changes
                // when CODE is already active.
                if (cCurOrd != "CODE")
                {
                    GLOoIVCODES0.SetOrder("CODE");
                }

                // The seek key is "X" followed by the code right-padded to 10 characters, e.g.
                // "ABC" becomes "X", then "ABC", then seven blanks, 11 characters in all. "X" is
                // the same letter that XSayType labels "Nixie".
                if ((bool)GLOoIVCODES0.Seek("X" + PadR(cNixie, 10, " "), false, false))
                {
                    // The description field is right-trimmed to drop its fixed-width padding.
                    cNixName = RTrim((string)GLOoIVCODES0.FIELDGET(FieldNames._fdesc));
                }
                else
                {
                    // A failed seek still returns readable text that carries the raw code.
                    cNixName = "Unknown Nixie Code: " + cNixie;
                }

                // This restores the caller's order, so this lookup leaves the table's active order
                // as it found it.
                if (cCurOrd != "CODE")
                {
                    GLOoIVCODES0.SetOrder(cCurOrd);
                }
            }

            return cNixName;
        }

        /// <summary>
        /// Looks up a code in the first column of PgyrList and returns the trimmed second column.
        /// Empty input returns an empty string, and a code that is not found returns a marker such
        /// as "*ABC Not Found *".
        /// </summary>
        public static string PgyrText(string cPGYR)
        {
            string cResult = String.Empty;
            uint nCounter;

            if (Empty(cPGYR))
            {
                return String.Empty;
            }

            cResult = "*" + cPGYR + " Not Found *";

            // AScan calls the delegate for each row and returns the 1-based position of the first
            // row whose first column equals the code, or 0 if none does. The string argument is
            // the block's source text in XBase 1-based form, where x[1] is the same cell the
            // lambda reads as x[0].
            nCounter = AScan(PgyrList, new __Usual(new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => __StringEquals((string)x[0], cPGYR)), "{|x| x[1] = cPGYR }")));
            if (nCounter != 0)
            {
                // AScan's 1-based result is reduced by one for the zero-based indexer, and column
                // 1 holds the description.
                cResult = RTrim((string)PgyrList[(int)nCounter - 1, 1]);
            }

            return cResult;
        }

        /// <summary>
        /// Builds a precinct line from oServer's current record. It starts with the county
        /// description followed by " County: " and then appends the municipality/township, ward and
        /// precinct fields, each after a blank and only if it is non-empty. For example, county
        /// "Lake", ward "3" and precinct "12" with no township give "Lake County:  3 12", with two
        /// blanks after the colon.
        /// </summary>
        public static string XSayPrecinct(XUseFile oServer)
        {
            string cPrecinct = String.Empty;
            string cCunla = String.Empty;

            cPrecinct = String.Empty;

            cCunla = (string)oServer.FIELDGET(FieldNames._fcounty);
            // The county lookup is skipped for a blank county code. The seek uses whatever order
            // GLOoIVCOUNTY currently has, since no order is set here, unlike in XSayNixie.
            if (!Empty(cCunla))
            {
                if ((bool)GLOoIVCOUNTY.Seek(cCunla, false, false))
                {
                    cPrecinct = RTrim((string)GLOoIVCOUNTY.FIELDGET(FieldNames._fdesc)) + " County: ";
                }
            }

            if (!Empty(oServer.FIELDGET(FieldNames._fmuntwp)))
            {
                cPrecinct = cPrecinct + " " + RTrim((string)oServer.FIELDGET(FieldNames._fmuntwp));
            }
            if (!Empty(oServer.FIELDGET(FieldNames._fward)))
            {
                // Only the ward is trimmed on both sides. The township and precinct are only
                // right-trimmed, so any leading blanks they carry stay in the output.
                cPrecinct = cPrecinct + " " + AllTrim((string)oServer.FIELDGET(FieldNames._fward));
            }
            if (!Empty(oServer.FIELDGET(FieldNames._fpct)))
            {
                cPrecinct = cPrecinct + " " + RTrim((string)oServer.FIELDGET(FieldNames._fpct));
            }

            // LTrim removes the leading blank left over when there is no county prefix, so a
            // result such as " 3 12" comes out as "3 12".
            return LTrim(cPrecinct);
        }

        /// <summary>
        /// Works the same way as PgyrText, but on GLOaRPTCAT and without an empty-input guard or a
        /// not-found marker. A code that matches no row returns an empty string.
        /// </summary>
        public static string ReportCategoryText(string cRptCat)
        {
            string cResult = String.Empty;
            uint nCounter;

            cResult = String.Empty;

            // The scan compares each row's first column with the category code, and the result is
            // 1-based, with 0 meaning not found.
            nCounter = AScan(GLOaRPTCAT, new __Usual(new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => __StringEquals((string)x[0], cRptCat)), "{|x| x[1] = cRptCat }")));
            if (nCounter != 0)
            {
                cResult = RTrim((string)GLOaRPTCAT[(int)nCounter - 1, 1]);
            }

            return cResult;
        }

        /// <summary>
        /// Maps a one-letter social network code to its name. Empty input gives an empty string,
        /// and an unlisted letter gives e.g. "Unknown Social (Q)".
        /// </summary>
        public static string XSaySocial(string cTip)
        {
            string cType = String.Empty;

            if (Empty(cTip))
            {
                cType = String.Empty;
            }
            else if (__StringEquals(cTip, "I"))
            {
                cType = "Instagram";
            }
            else if (__StringEquals(cTip, "F"))
            {
                cType = "Facebook";
            }
            else if (__StringEquals(cTip, "L"))
            {
                cType = "LinkedIn";
            }
            else if (__StringEquals(cTip, "S"))
            {
                cType = "Snapchat";
            }
            else if (__StringEquals(cTip, "T"))
            {
                cType = "Truth Social";
            }
            else if (__StringEquals(cTip, "W"))
            {
                cType = "WhatsApp";
            }
            else if (__StringEquals(cTip, "X"))
            {
                cType = "X/Twitter";
            }
            else if (__StringEquals(cTip, "Y"))
            {
                cType = "YouTube";
            }
            else
            {
                cType = "Unknown Social (" + cTip + ")";
            }

            return cType;
        }

        /// <summary>
        /// Maps a sort code to a label for display. An unlisted code leaves the initial empty
        /// string in place.
        /// </summary>
        public static string XSaySort(string cIndex)
        {
            string cSort = String.Empty;

            cSort = String.Empty;

            if (__StringEquals(cIndex, "A"))
            {
                cSort = "Alphabetic";
            }
            else if (__StringEquals(cIndex, "Z"))
            {
                cSort = "Zip Code";
            }
            else if (__StringEquals(cIndex, "D"))
            {
                cSort = "Postal ADC";
            }
            else if (__StringEquals(cIndex, "S"))
            {
                cSort = "State";
            }
            else if (__StringEquals(cIndex, "C"))
            {
                cSort = "County";
            }
            else if (__StringEquals(cIndex, "Y"))
            {
                cSort = "City";
            }
            else if (__StringEquals(cIndex, "M"))
            {
                cSort = "Municipality or Township";
            }
            else if (__StringEquals(cIndex, "W"))
            {
                cSort = "Ward";
            }
            else if (__StringEquals(cIndex, "P"))
            {
                cSort = "Precinct";
            }
            else if (__StringEquals(cIndex, "T"))
            {
                cSort = "Census Tract";
            }
            else if (__StringEquals(cIndex, "B"))
            {
                cSort = "Census Block";
            }
            else if (__StringEquals(cIndex, "4"))
            {
                // Code "4" takes its label from the first column of the fourth row of GLOaPUDEF,
                // which is the same cell XSayType reads for type "4". It is not trimmed here,
                // while XSayType trims it.
                cSort = (string)GLOaPUDEF[3, 0];
            }
            else if (__StringEquals(cIndex, "F"))
            {
                cSort = "Congressional District";
            }
            else if (__StringEquals(cIndex, "E"))
            {
                cSort = "State Senate District";
            }
            else if (__StringEquals(cIndex, "H"))
            {
                cSort = "State House/Assembly District";
            }

            return cSort;
        }

        /// <summary>
        /// Maps a two-letter postal code to a name, covering the states, DC and the armed-forces
        /// codes AA, AE and AP. An unlisted code is returned unchanged, e.g. "PR" gives "PR", so
        /// callers always get something to show.
        /// </summary>
        public static string XSayState(string cState)
        {
            string cStateName = String.Empty;

            if (__StringEquals(cState, "AA"))
            {
                cStateName = "Armed Forces Americas";
            }
            else if (__StringEquals(cState, "AE"))
            {
                cStateName = "Armed Forces Europe";
            }
            else if (__StringEquals(cState, "AP"))
            {
                cStateName = "Armed Forces Pacific";
            }
            else if (__StringEquals(cState, "AL"))
            {
                cStateName = "Alabama";
            }
            else if (__StringEquals(cState, "AK"))
            {
                cStateName = "Alaska";
            }
            else if (__StringEquals(cState, "AZ"))
            {
                cStateName = "Arizona";
            }
            else if (__StringEquals(cState, "AR"))
            {
                cStateName = "Arkansas";
            }
            else if (__StringEquals(cState, "CA"))
            {
                cStateName = "California";
            }
            else if (__StringEquals(cState, "CO"))
            {
                cStateName = "Colorado";
            }
            else if (__StringEquals(cState, "CT"))
            {
                cStateName = "Connecticut";
            }
            else if (__StringEquals(cState, "DE"))
            {
                cStateName = "Delaware";
            }
            else if (__StringEquals(cState, "DC"))
            {
                cStateName = "District of Columbia";
            }
            else if (__StringEquals(cState, "FL"))
            {
                cStateName = "Florida";
            }
            else if (__StringEquals(cState, "GA"))
            {
                cStateName = "Georgia";
            }
            else if (__StringEquals(cState, "HI"))
            {
                cStateName = "Hawaii";
            }
            else if (__StringEquals(cState, "ID"))
            {
                cStateName = "Idaho";
            }
            else if (__StringEquals(cState, "IL"))
            {
                cStateName = "Illinois";
            }
            else if (__StringEquals(cState, "IN"))
            {
                cStateName = "Indiana";
            }
            else if (__StringEquals(cState, "IA"))
            {
                cStateName = "Iowa";
            }
            else if (__StringEquals(cState, "KS"))
            {
                cStateName = "Kansas";
            }
            else if (__StringEquals(cState, "KY"))
            {
                cStateName = "Kentucky";
            }
            else if (__StringEquals(cState, "LA"))
            {
                cStateName = "Louisiana";
            }
            else if (__StringEquals(cState, "ME"))
            {
                cStateName = "Maine";
            }
            else if (__StringEquals(cState, "MD"))
            {
                cStateName = "Maryland";
            }
            else if (__StringEquals(cState, "MA"))
            {
                cStateName = "Massachusetts";
            }
            else if (__StringEquals(cState, "MI"))
            {
                cStateName = "Michigan";
            }
            else if (__StringEquals(cState, "MN"))
            {
                cStateName = "Minnesota";
            }
            else if (__StringEquals(cState, "MS"))
            {
                cStateName = "Mississippi";
            }
            else if (__StringEquals(cState, "MO"))
            {
                cStateName = "Missouri";
            }
            else if (__StringEquals(cState, "MT"))
            {
                cStateName = "Montana";
            }
            else if (__StringEquals(cState, "NE"))
            {
                cStateName = "Nebraska";
            }
            else if (__StringEquals(cState, "NV"))
            {
                cStateName = "Nevada";
            }
            else if (__StringEquals(cState, "NH"))
            {
                cStateName = "New Hampshire";
            }
            else if (__StringEquals(cState, "NJ"))
            {
                cStateName = "New Jersey";
            }
            else if (__StringEquals(cState, "NM"))
            {
                cStateName = "New Mexico";
            }
            else if (__StringEquals(cState, "NY"))
            {
                cStateName = "New York";
            }
            else if (__StringEquals(cState, "NC"))
            {
                cStateName = "North Carolina";
            }
            else if (__StringEquals(cState, "ND"))
            {
                cStateName = "North Dakota";
            }
            else if (__StringEquals(cState, "OH"))
            {
                cStateName = "Ohio";
            }
            else if (__StringEquals(cState, "OK"))
            {
                cStateName = "Oklahoma";
            }
            else if (__StringEquals(cState, "OR"))
            {
                cStateName = "Oregon";
            }
            else if (__StringEquals(cState, "PA"))
            {
                cStateName = "Pennsylvania";
            }
            else if (__StringEquals(cState, "RI"))
            {
                cStateName = "Rhode Island";
            }
            else if (__StringEquals(cState, "SC"))
            {
                cStateName = "South Carolina";
            }
            else if (__StringEquals(cState, "SD"))
            {
                cStateName = "South Dakota";
            }
            else if (__StringEquals(cState, "TN"))
            {
                cStateName = "Tennessee";
            }
            else if (__StringEquals(cState, "TX"))
            {
                cStateName = "Texas";
            }
            else if (__StringEquals(cState, "UT"))
            {
                cStateName = "Utah";
            }
            else if (__StringEquals(cState, "VT"))
            {
                cStateName = "Vermont";
            }
            else if (__StringEquals(cState, "VA"))
            {
                cStateName = "Virginia";
            }
            else if (__StringEquals(cState, "WA"))
            {
                cStateName = "Washington";
            }
            else if (__StringEquals(cState, "WV"))
            {
                cStateName = "West Virginia";
            }
            else if (__StringEquals(cState, "WI"))
            {
                cStateName = "Wisconsin";
            }
            else if (__StringEquals(cState, "WY"))
            {
                cStateName = "Wyoming";
            }
            else
            {
                cStateName = cState;
            }

            return cStateName;
        }

        /// <summary>
        /// Decodes a transaction type into either full or abbreviated text. Unlike the other
        /// methods, the code is right-trimmed and then compared with plain C# ==, so the match is
        /// case-sensitive but ignores trailing blanks. A blank code leaves both texts empty, and an
        /// unlisted one gives e.g. "Unknown (ZZ)" or "Unk:ZZ".
        /// </summary>
        public static string XSayTransType(string cType, bool lAbbr, byte nLen)
        {
            string cStr = String.Empty;
            string cAbbr = String.Empty;
            string cRet = String.Empty;

            // Right-trimming first lets a blank-padded field value such as "PC " match the
            // two-letter literals.
            cType = RTrim(cType);
            cStr = cAbbr = String.Empty;
            if (cType == "PC")
            {
                cStr = "Political Receipt";
                cAbbr = "Pol Rcpt";
            }
            else if (cType == "TI")
            {
                cStr = "Transfer From";
                cAbbr = "Transfer";
            }
            else if (cType == "MR")
            {
                cStr = "Monetary Receipt";
                cAbbr = "Receipt";
            }
            else if (cType == "RD")
            {
                cStr = "Redesignation";
                cAbbr = "Redesignation";
            }
            else if (cType == "EA")
            {
                cStr = "Earmarked Contribution";
                cAbbr = "Earmark";
            }
            else if (cType == "CT")
            {
                cStr = "Conduit";
                cAbbr = "Conduit";
            }
            else if (cType == "RC")
            {
                cStr = "Returned Contribution";
                cAbbr = "Ret Cont";
            }
            else if (cType == "PS")
            {
                cStr = "Partnership Share";
                cAbbr = "Prtnship";
            }
            else if (cType == "RA")
            {
                cStr = "Reattribution";
                cAbbr = "Reattrib";
            }
            else if (cType == "PD")
            {
                cStr = "Political Disbursement";
                cAbbr = "Pol Disb";
            }
            else if (cType == "TO")
            {
                cStr = "Transfer Out";
                cAbbr = "Transfer";
            }
            else if (cType == "MD")
            {
                cStr = "Monetary Disbursement";
                cAbbr = "Disb";
            }
            else if (cType == "LO")
            {
                cStr = "Loan";
                cAbbr = "Loan";
            }
            else if (cType == "FL")
            {
                cStr = "Forgiven Loan";
                cAbbr = "Forgiven";
            }
            else if (cType == "IK")
            {
                cStr = "In-Kind";
                cAbbr = "In-Kind";
            }
            else if (cType == "3P")
            {
                cStr = "Third Party Payment";
                cAbbr = "3d Party";
            }
            else if (cType == "TK")
            {
                cStr = "Ticket Purchase";
                cAbbr = "Tickets";
            }
            else if (cType == "DB")
            {
                cStr = "Debt/Payable";
                cAbbr = "Debt";
            }
            else if (cType == "RF")
            {
                cStr = "Refund";
                cAbbr = "Refund";
            }
            else if (cType == "IN")
            {
                cStr = "Interest";
                cAbbr = "Interest";
            }
            else if (cType == "OT")
            {
                cStr = "Other";
                cAbbr = "Other";
            }
            else if (cType == "CP")
            {
                cStr = "Credit Card Payment";
                cAbbr = "Card Pmt";
            }
            else if (cType == "CC")
            {
                cStr = "Credit Card Charge";
                cAbbr = "Card Chg";
            }
            else if (cType == "PL")
            {
                cStr = "Pledge";
                cAbbr = "Pledge";
            }
            else if (cType == "M " || cType == "M")
            {
                cStr = "Memo";
                cAbbr = "Memo";
            }
            else if (!Empty(cType))
            {
                cStr = "Unknown (" + cType + ")";
                cAbbr = "Unk:" + cType;
            }

            // The full text is used when no abbreviation is asked for or when it fits in nLen. For
            // example, "PD" with nLen 10 has the full text "Political Disbursement" (22
            // characters), so it gives "Pol Disb", while nLen 30 gives the full text. The
            // abbreviation is not cut to nLen, so "RD" with nLen 8 returns the 13-character
            // "Redesignation".
            if (!lAbbr || cStr.Length <= nLen)
            {
                cRet = cStr;
            }
            else
            {
                // This branch runs only when lAbbr is true, so the conditional always yields
                // cAbbr.
                cRet = lAbbr ? cAbbr : cStr;
            }

            return cRet;
        }

        /// <summary>
        /// Maps a one-character record type to a label. "B" takes the label from the global
        /// GLOcLOCLABEL, and both "M" and "P" give "Master". The codes "1" to "5" take their label
        /// from GLOaPUDEF, and anything else gives "Unknown type: " plus the code.
        /// </summary>
        public static string XSayType(string cType)
        {
            string cTyp = String.Empty;

            if (__StringEquals(cType, "A"))
            {
                cTyp = "County";
            }
            else if (__StringEquals(cType, "B"))
            {
                cTyp = GLOcLOCLABEL;
            }
            else if (__StringEquals(cType, "C"))
            {
                cTyp = "Receipt";
            }
            else if (__StringEquals(cType, "D"))
            {
                cTyp = "Main Account";
            }
            else if (__StringEquals(cType, "E"))
            {
                cTyp = "Expense";
            }
            else if (__StringEquals(cType, "F"))
            {
                cTyp = "Item";
            }
            else if (__StringEquals(cType, "G"))
            {
                cTyp = "List";
            }
            else if (__StringEquals(cType, "H"))
            {
                cTyp = "Location";
            }
            else if (__StringEquals(cType, "I"))
            {
                cTyp = "Master File #";
            }
            else if (__StringEquals(cType, "L"))
            {
                cTyp = "Letter";
            }
            else if (__StringEquals(cType, "M"))
            {
                cTyp = "Master";
            }
            else if (__StringEquals(cType, "O"))
            {
                cTyp = "Occupation";
            }
            else if (__StringEquals(cType, "P"))
            {
                cTyp = "Master";
            }
            else if (__StringEquals(cType, "R"))
            {
                cTyp = "Receivables";
            }
            else if (__StringEquals(cType, "S"))
            {
                cTyp = "Sub-Account";
            }
            else if (__StringEquals(cType, "T"))
            {
                cTyp = "Group";
            }
            else if (__StringEquals(cType, "U"))
            {
                cTyp = "User Import";
            }
            else if (__StringEquals(cType, "V"))
            {
                cTyp = "Contact";
            }
            else if (__StringEquals(cType, "W"))
            {
                cTyp = "Worker";
            }
            else if (__StringEquals(cType, "X"))
            {
                cTyp = "Nixie";
            }
            else if (__StringEquals(cType, "Y"))
            {
                cTyp = "Political Affiliation";
            }
            else if (__StringEquals(cType, "Z"))
            {
                cTyp = "Zip";
            }
            else if (__StringCompare(cType, "1") >= 0 && __StringCompare(cType, "5") <= 0)
            {
                cTyp = RTrim((string)GLOaPUDEF[(int)Val(cType) - 1, 0]);
            }
            else
            {
                cTyp = "Unknown type: " + cType;
            }

            return cTyp;
        }
    }
}
