/*
 * Splits a two-line postal street address into house number, fraction, leading direction, street
 * name, street type, trailing direction and a secondary text (unit or PO box), returned as a
 * seven-element array. SepAddr does all the work in one pass and keeps its intermediate values in
 * static fields of the partial Functions class, resetting the per-address ones at the start of
 * each call. The flow runs in order: a unit-only first line is swapped with the second, and text
 * after a comma is split off as unit or PO box. The first line is then tokenized to find the
 * number and direction, and the street name is cut out by character offsets. A backward scan for a
 * street type follows, then ordinal suffixing, long-name wrapping and fixed-width padding.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
namespace ZipCodes
{
    public static partial class Functions
    {

        /// <summary>
        /// Scratch and result fields for SepAddr; because they are static, a call overwrites
        /// whatever the previous call left, and the method assigns each one before reading it.
        /// </summary>
        internal static string Text;
        internal static string LeadingText;
        internal static string TrailingText;
        internal static string BeforeComma;
        /// <summary>
        /// Right-justified six-character house number produced by Str2, or six spaces when the
        /// first token is not numeric.
        /// </summary>
        internal static string HouseNumber;
        internal static string Direction;
        /// <summary>
        /// Receives a two-letter trailing quadrant (such as NW) found as the last word of the
        /// address.
        /// </summary>
        internal static string SuffixDirection;
        internal static string StreetType;
        internal static string Fraction;
        internal static string StreetName;
        /// <summary>
        /// Holds the secondary address text (unit, apartment or overflow words); Space(1) counts as
        /// Empty, so later steps fill it only when nothing was found yet.
        /// </summary>
        internal static string ScratchText;
        internal static string PoBox;
        internal static string WorkText;
        internal static string ParsedFirstName;

        /// <summary>
        /// Takes the two raw address lines and returns {HouseNumber, Fraction, Direction,
        /// StreetName, StreetType, SuffixDirection, ScratchText}, the middle five padded to widths
        /// 4, 2, 22, 4 and 2.
        /// </summary>
        public static __Array SepAddr(string cAddress1, string cAddress2)
        {
            SwappedUnits = false;
            AddressParts = new __Array(new __Usual[] { "", "", "", "", "", "", "", "" });
            InputAddresses = new __Array(new __Usual[] { XFixAddr(cAddress1), XFixAddr(cAddress2) });
            // Blank strings are used as "not found" markers since Empty() is true for all-space
            // strings; the house number starts six wide to match the numeric Str2 output.
            HouseNumber = Space(6);
            Direction = Space(1);
            SuffixDirection = Space(1);
            StreetType = Space(1);
            Fraction = Space(1);
            StreetName = Space(1);
            ScratchText = Space(1);
            PoBox = Space(1);
            // A first line that looks like a unit designator (SUITE, APT, #, ROOM and similar) is
            // swapped with the second line so the street address is parsed from InputAddresses[0].
            if ((__StringEquals(Upper((string)InputAddresses[0]), "SUITE ") || __StringEquals(Upper((string)InputAddresses[0]), "APT ") || __StringEquals(Upper((string)InputAddresses[0]), "STE ") || __StringEquals(Upper((string)InputAddresses[0]), "UNIT ") || __StringEquals(Upper((string)InputAddresses[0]), "#") || __StringEquals(Upper((string)InputAddresses[0]), "APARTMENT ") || __StringEquals(Upper((string)InputAddresses[0]), "ROOM ") || __StringEquals(Upper((string)InputAddresses[0]), "DORM ")) && !Empty(InputAddresses[0]))
            {
                Text = (string)InputAddresses[1];
                InputAddresses[1] = InputAddresses[0];
                InputAddresses[0] = Text;
                SwappedUnits = true;
            } // force address and secondary address swap
            // A comma after the first character splits off trailing text; at most 16 characters
            // after it are treated as a unit or PO box and removed from the street line.
            ScanPosition = At2(",", (string)InputAddresses[0]);
            if (ScanPosition > 1)
            {
                WorkText = RTrim(LTrim(SubStr2((string)InputAddresses[0], ScanPosition + 1)));
                BeforeComma = SubStr3((string)InputAddresses[0], 1, ScanPosition - 1);
                if (SLen(WorkText) <= 16)
                {
                    // Unit keywords are tested before PO keywords, so a tail matching both lands
                    // in ScratchText; a tail matching neither also goes to ScratchText.
                    if (__StringEquals(Upper(WorkText), "APT") || __StringEquals(Upper(WorkText), "APARTMENT") || __StringEquals(Upper(WorkText), "UNIT") || __StringEquals(Upper(WorkText), "BUILDING") || __StringEquals(Upper(WorkText), "#") || __StringEquals(Upper(WorkText), "STE") || __StringEquals(Upper(WorkText), "SUITE") || __StringEquals(Upper(WorkText), "APT") || __StringEquals(Upper(WorkText), "ROOM"))
                    {
                        ScratchText = WorkText;
                    }
                    else if (Instr(" APT ", Upper(WorkText)) || Instr(" APARTMENT", Upper(WorkText)) || Instr(" UNIT", Upper(WorkText)) || Instr("BUILDING", Upper(WorkText)) || Instr(" SUITE", Upper(WorkText)) || Instr(" STE ", Upper(WorkText)) || Instr(" ROOM ", Upper(WorkText)))
                    {
                        ScratchText = WorkText;
                    }
                    else if (__StringEquals(Upper(WorkText), "P ") || __StringEquals(Upper(WorkText), "BOX") || __StringEquals(Upper(WorkText), "PO ") || __StringEquals(Upper(WorkText), "POB "))
                    {
                        PoBox = WorkText;
                    }
                    else if (Instr(" PO ", Upper(WorkText)) || Instr(" P O ", Upper(WorkText)))
                    {
                        PoBox = WorkText;
                    }
                    else
                    {
                        ScratchText = WorkText;
                    }
                    InputAddresses[0] = BeforeComma;
                }
            }
            // Only when the comma split did not already yield a PO box or unit are the helper
            // finders run over both input lines.
            if (Empty(PoBox))
            {
                PoBox = (string)AddressParsers.FindPO(new __Usual[] { InputAddresses });
            }
            if (Empty(ScratchText))
            {
                ScratchText = (string)AddressParsers.FindApt(new __Usual[] { InputAddresses });
            }
            // If the first line ends up empty, the second line becomes the street line so the
            // tokenizer below has something to parse.
            if (Empty(InputAddresses[0]) && !Empty(InputAddresses[1]))
            {
                InputAddresses[0] = InputAddresses[1];
                InputAddresses[1] = Space(0);
            }
            WorkText = AllTrim((string)InputAddresses[0]);
            OutputLength = 1;
            RemainingLength = SLen(WorkText);
            ScratchUintH = 1;
            // Stores up to eight space-separated leading tokens in AddressParts; the last token
            // (after the final space) stays in WorkText, and ScratchUintH ends as stored count +
            // 1, e.g. "123 Oak Rd NW" gives ["123","Oak","Rd"], WorkText "NW", ScratchUintH 4.
            while (!(ScratchUintH > 8))
            {
                ScanPosition = At2(Space(1), WorkText);
                if (ScanPosition == 0)
                {
                    break;
                }
                AddressParts[(int)ScratchUintH - 1] = SubStr3(WorkText, 1, ScanPosition - 1);
                WorkText = LTrim(SubStr2(WorkText, ScanPosition));
                ScratchUintH = ScratchUintH + 1;
            }
            // No space at all means a single word, which is taken as the whole street name.
            if (ScratchUintH == 1)
            {
                StreetName = (string)InputAddresses[0];
            }
            else
            {
                // OutputLength is the 1-based position where the street name starts; for "123 Oak
                // Rd" it becomes 3 + 2 = 5, just past "123 ".
                if (Val((string)AddressParts[0]) > (__Usual)0)
                {
                    HouseNumber = Str2((__Float)Val((string)AddressParts[0]), 6);
                    OutputLength = SLen((string)AddressParts[0]) + 2;
                }
                else
                {
                    // Reached when the first token has no positive numeric value; the loop grows a
                    // numeric prefix into HouseNumber and puts the rest of the token into
                    // Fraction.
                    ScanPosition = 1;
                    while (ScanPosition < SLen((string)AddressParts[0]))
                    {
                        if (Val(SubStr3((string)AddressParts[0], 1, ScanPosition)) > (__Usual)0)
                        {
                            HouseNumber = SubStr3((string)AddressParts[0], 1, ScanPosition);
                            Fraction = SubStr2((string)AddressParts[0], ScanPosition + 1);
                            ScanPosition = ScanPosition + 1;
                            OutputLength = SLen((string)AddressParts[0]) + 2;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Appending "*" and searching the star-separated list matches whole direction
                    // words such as N, E. or NORTH; only the first letter is kept.
                    if (Empty(Direction) && Instr(Upper(Trim((string)AddressParts[0])) + "*", "N*S*E*W*N.*S.*E.*W.*NORTH*SOUTH*EAST*WEST*"))
                    {
                        Direction = Upper(SubStr3((string)AddressParts[0], 1, 1));
                        OutputLength = SLen((string)AddressParts[0]) + 2;
                    }
                }
                // A separate half token shifts the street start past it, e.g. "12 1/2 Oak Rd": 4 +
                // 3 + 1 = 8, the position after "12 1/2 ".
                if (AddressParts[1] == (__Usual)"1/2" || AddressParts[1] == (__Usual)".5")
                {
                    Fraction = (string)AddressParts[1];
                    OutputLength = OutputLength + SLen((string)AddressParts[1]) + 1;
                }
                if (ScratchUintH >= 2)
                {
                    // A direction as second token, as in "123 N Main St", moves the start to 3 + 1
                    // + 3 = 7, past "123 N ".
                    if (Empty(Direction) && !Empty(AddressParts[1]) && Instr(Upper(Trim((string)AddressParts[1])) + "*", "N*S*E*W*N.*S.*E.*W.*NORTH*SOUTH*EAST*WEST*"))
                    {
                        Direction = Upper(SubStr3((string)AddressParts[1], 1, 1));
                        OutputLength = SLen((string)AddressParts[0]) + SLen((string)AddressParts[1]) + 3;
                    }
                    else
                    {
                        if (ScratchUintH > 2)
                        {
                            // Third-token direction covers forms like "12 1/2 N Oak Rd", where the
                            // fraction occupies the second token.
                            if (Empty(Direction) && !Empty(AddressParts[2]) && Instr(Upper(Trim((string)AddressParts[2])) + "*", "N*S*E*W*N.*S.*E.*W.*NORTH*SOUTH*EAST*WEST*"))
                            {
                                Direction = Upper(SubStr3((string)AddressParts[2], 1, 1));
                                OutputLength = SLen((string)AddressParts[0]) + 1 + SLen((string)AddressParts[1]) + 1 + SLen((string)AddressParts[2]) + 2;
                            }
                        }
                    }
                }
            }
            // determine if direction has already been found
            if (ScratchUintH > 2 && Empty(Direction) && (Instr(Upper(WorkText), "NWSWNESE")
                || Instr(Upper(WorkText), "N.W.S.W.N.E.S.E.")))
            {
                if (__StringEquals(Upper(WorkText), "N.W."))
                {
                    Direction = "NW";
                }
                else if (__StringEquals(Upper(WorkText), "N.E."))
                {
                    Direction = "NE";
                }
                else if (__StringEquals(Upper(WorkText), "S.W."))
                {
                    Direction = "SW";
                }
                else if (__StringEquals(Upper(WorkText), "S.E."))
                {
                    Direction = "SE";
                }
                else
                {
                    Direction = WorkText;
                }
                // Two-letter quadrants move to SuffixDirection and clear Direction, so they are
                // emitted after the street type instead of before the name.
                if (Instr(Direction, "NW/NE/SE/SW"))
                {
                    SuffixDirection = Direction;
                    Direction = "";
                }
                RemainingLength = RemainingLength - SLen(WorkText);
            }

            // get remaining address
            if (RemainingLength >= OutputLength)
            {
                RemainingLength = RemainingLength - OutputLength + 1;
                StreetName = AllTrim(SubStr3((string)InputAddresses[0], OutputLength, RemainingLength));
            }

            Text = AllTrim(StreetName);
            ScratchArrayJ = new __Array(new __Usual[0]);
            // Splits the street name into words in ScratchArrayJ; a name with no space yields a
            // single element.
            while (true)
            {
                ScanPosition = At(Space(1), Text);
                if (ScanPosition == 0)
                {
                    AAdd(ScratchArrayJ, (__Usual)Text);
                    break;
                }
                AAdd(ScratchArrayJ, (__Usual)RTrim(SubStr3(Text, 1, ScanPosition - 1)));
                Text = LTrim(SubStr2(Text, ScanPosition));
            }
            if (ALen(ScratchArrayJ) > 1)
            {
                ScratchUintI = ALen(ScratchArrayJ);
                ScratchUintH = ScratchUintI;
                // Scans words from last back to the second looking for a street type; the first
                // word is never taken as a type so a name always remains.
                while (!(ScratchUintH < 2))
                {
                    StreetType = (string)ScratchArrayJ[(int)ScratchUintH - 1];
                    // Full spelled-out types (length over two and in the star list) are replaced
                    // by their standard abbreviations.
                    if (SLen(StreetType) > 2 && Instr(Upper(StreetType) + "*", "BOULEVARD*AVENUE*STREET*DRIVE*COURT*PLACE*HIGHWAY*TRAIL*TERRACE*"))
                    {
                        if (__StringEquals(Upper(StreetType), "AVENUE"))
                        {
                            StreetType = "Ave";
                        }
                        else if (__StringEquals(Upper(StreetType), "STREET"))
                        {
                            StreetType = "St";
                        }
                        else if (__StringEquals(Upper(StreetType), "DRIVE"))
                        {
                            StreetType = "Dr";
                        }
                        else if (__StringEquals(Upper(StreetType), "COURT"))
                        {
                            StreetType = "Ct";
                        }
                        else if (__StringEquals(Upper(StreetType), "PLACE"))
                        {
                            StreetType = "Pl";
                        }
                        else if (__StringEquals(Upper(StreetType), "HIGHWAY"))
                        {
                            StreetType = "Hwy";
                        }
                        else if (__StringEquals(Upper(StreetType), "BOULEVARD"))
                        {
                            StreetType = "Blvd";
                        }
                        else if (__StringEquals(Upper(StreetType), "TERRACE"))
                        {
                            StreetType = "Ter";
                        }
                        else if (__StringEquals(Upper(StreetType), "TRAIL"))
                        {
                            StreetType = "Trl";
                        }
                    }
                    else
                    {
                        if (__StringEquals(Upper(StreetType), "AV"))
                        {
                            StreetType = "Ave";
                        }
                        else if (__StringEquals(Upper(StreetType), "BV"))
                        {
                            StreetType = "Blvd";
                        }
                        else if ((SLen(StreetType) != 2 || !Instr(Upper(StreetType) + Space(1), "DR PK LN PL PT ST CT RD LK SQ "))
                            && (SLen(StreetType) != 3 || !Instr(Upper(StreetType) + Space(1), "AVE CIR JCT LKS RDG VLG BLV HTS PLZ HWY TER TRL BND ALY "))
                            && (SLen(StreetType) != 4 || !Instr(Upper(StreetType) + Space(1), "BLVD PKWY MDWS LANE ROAD TRCE LOOP HOLW ")))
                        {
                            StreetType = Space(1);
                        }
                    }
                    if (!Empty(StreetType))
                    {
                        // A type found before the last word while a secondary text already exists
                        // is discarded, and the whole name is kept as the street name.
                        if (ScratchUintH < ScratchUintI && !Empty(ScratchText))
                        {
                            StreetType = Space(1);
                        }
                        else
                        {
                            // Words after the type become the secondary text and words before it
                            // the street name, e.g. "Oak Rd Apt 4": "4" and "Apt" are blanked,
                            // "Rd" matches, ScratchText "Apt 4", StreetName "Oak".
                            if (ScratchUintH < ScratchUintI)
                            {
                                ScanPosition = ScratchUintH + 1;
                                while (!(ScanPosition > ScratchUintI))
                                {
                                    if (ScanPosition == ScratchUintH + 1)
                                    {
                                        ScratchText = (string)ScratchArrayJ[(int)ScratchUintH];
                                    }
                                    else
                                    {
                                        ScratchText = ScratchText + Space(1) + (string)ScratchArrayJ[(int)ScanPosition - 1];
                                    }
                                    ScanPosition = ScanPosition + 1;
                                }
                            } // set secondary address with excess variables
                            ScanPosition = 1;
                            while (!(ScanPosition > ScratchUintH - 1))
                            {
                                if (ScanPosition == 1)
                                {
                                    StreetName = (string)ScratchArrayJ[0];
                                }
                                else
                                {
                                    StreetName = StreetName + Space(1) + (string)ScratchArrayJ[(int)ScanPosition - 1];
                                }
                                ScanPosition = ScanPosition + 1;
                            } // primary address
                        }
                        break;
                    }
                    ScratchUintH = ScratchUintH - 1;
                }
            }

            // A street name starting with a digit or symbol gets an ordinal suffix on its leading
            // number: 21 → 21st, 2 → 2nd, 5 → 5th; a token already ending in a letter gets none.
            if (Instr(SubStr3(StreetName, 1, 1), "1234567890!@#$%^&*()-"))
            {
                ScanPosition = At2(Space(1), StreetName);
                if (ScanPosition > 0)
                {
                    LeadingText = SubStr3(StreetName, 1, ScanPosition - 1);
                }
                else
                {
                    LeadingText = Trim(StreetName);
                }
                if (Val(LeadingText) > (__Usual)0)
                {
                    TrailingText = SubStr3(LeadingText, SLen(LeadingText), 1);
                    // Numbers ending in 11, 12 or 13 take "th" rather than st/nd/rd, checked via
                    // the second-to-last digit being 1.
                    if (Instr(TrailingText, "123") && SLen(LeadingText) > 1 && __StringEquals(SubStr3(LeadingText, SLen(LeadingText) - 1, 1), "1"))
                    {
                        Text = "th";
                    }
                    else if (__StringEquals(TrailingText, "1"))
                    {
                        Text = "st";
                    }
                    else if (__StringEquals(TrailingText, "2"))
                    {
                        Text = "nd";
                    }
                    else if (__StringEquals(TrailingText, "3"))
                    {
                        Text = "rd";
                    }
                    else if (Instr(TrailingText, "4567890"))
                    {
                        Text = "th";
                    }
                    else
                    {
                        Text = Space(0);
                    }
                    // Rebuilds the name with one space after the suffixed number; RTrim removes
                    // the trailing space when there was no rest.
                    StreetName = RTrim(LeadingText + Text + " " + (ScanPosition > 0 ? LTrim(SubStr2(StreetName, ScanPosition)) : Space(0)));
                }
            }
            // Names over 26 characters are split at the last space at or before position 26; if
            // there is no such space ScratchUintH reaches 0, the tail is the whole name and, being
            // longer than 16, causes no change.
            if (SLen(StreetName) > 26)
            {
                ScratchUintH = 26;
                while (!(ScratchUintH < 1))
                {
                    if (__StringEquals(SubStr3(StreetName, ScratchUintH, 1), Space(1)))
                    {
                        break;
                    }
                    ScratchUintH = ScratchUintH - 1;
                }
                LeadingText = RTrim(SubStr3(StreetName, 1, ScratchUintH));
                TrailingText = LTrim(SubStr2(StreetName, ScratchUintH + 1));
                // The overflow moves to the secondary text only when it fits in 16 characters and
                // no unit was found.
                if (SLen(TrailingText) <= 16 && Empty(ScratchText))
                {
                    StreetName = LeadingText;
                    ScratchText = TrailingText;
                }
            }
            else
            {
                // A short name beginning with the abbreviation "Ct " is spelled out as "Court",
                // since here Ct is part of the name, not a trailing type.
                if (__StringEquals(SubStr3(StreetName + Space(1), 1, 3), "Ct ") && SLen(StreetName) < 24)
                {
                    StreetName = "Court " + LTrim(SubStr2(StreetName, 3));
                }
            }
            // With no unit text, a PO box found earlier is reported as the secondary text unless
            // it equals the street name itself.
            if (Empty(ScratchText) && !Empty(PoBox) && StreetName != LTrim(PoBox))
            {
                ScratchText = LTrim(PoBox);
            }
            // Fraction, Direction, StreetName, StreetType and SuffixDirection are padded to fixed
            // widths so callers can rely on positions; HouseNumber is already six wide and
            // ScratchText is left as is.
            FormattedParts = new __Array(new __Usual[] { HouseNumber, PadR(Fraction, 4, " "), PadR(Direction, 2, " "), PadR(StreetName, 22, " "), PadR(StreetType, 4, " "), PadR(SuffixDirection, 2, " "), ScratchText });
            return FormattedParts;
        } // SepAddr
    }
}
