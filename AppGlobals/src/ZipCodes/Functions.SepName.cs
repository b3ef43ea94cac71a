/*
 * Splits free-form personal names into prefix, first, middle, last name and suffix, and splits
 * precinct labels into township, ward number and precinct number. SepName collapses spaces, takes
 * off a short suffix after a trailing comma, then calls SepSuffix and SepPrefix before splitting
 * the rest by comma or word position and tidying the pieces. SepPct uppercases its label, rewrites
 * ordinal ward phrases into a dash form, pulls out a township through a run of place markers, and
 * then divides what remains into ward and precinct numbers in the caller's array. PrefixArr builds
 * a list of space-padded titles. The working values are class-level members rather than locals, so
 * each call overwrites what the previous call left in them.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>Creates an ARRAY of PREFIXES, i.e. Mr., Mrs., Rev., Gen., Col., Adm., Sr. y Sra. and Senator.</summary>
        /// <returns>
        /// <type>ARRAY</type>
        /// </returns>
        public static __Array PrefixArr()
        {
            __Array aNames;

            // Two names starting with MR., DR. or SR., e.g.:
            // MR & MRS
            // MR. AND MRS.
            // DR. & MRS.
            // SR. Y SRA.

            aNames = new __Array();
            // The two-person forms come first, then the single titles. Each entry starts with a
            // space and most also end with one, so a match against text padded with spaces hits
            // only whole words. Some pair entries, such as " MR & MRS", have no trailing space.
            RT.AAdd(aNames, " MR & MRS");
            RT.AAdd(aNames, " MR. & MRS.");
            RT.AAdd(aNames, " MR. AND MRS.");
            RT.AAdd(aNames, " MR AND MRS ");

            RT.AAdd(aNames, " DR & MRS");
            RT.AAdd(aNames, " DR. & MRS.");
            RT.AAdd(aNames, " DR. AND MRS.");
            RT.AAdd(aNames, " DR AND MRS ");

            // These Spanish pair forms have no trailing space, like the first pair entries.
            RT.AAdd(aNames, " SR. Y SRA.");
            RT.AAdd(aNames, " SR Y SRA");

            // For single titles, the dotted form is listed before the bare form, for example "
            // REV. " before " REV ", and " MR. " comes before " MR ".
            RT.AAdd(aNames, " REP. ");
            RT.AAdd(aNames, " REP ");
            RT.AAdd(aNames, " MISS ");
            RT.AAdd(aNames, " MAYOR ");
            RT.AAdd(aNames, " THE HONORABLE ");
            RT.AAdd(aNames, " SENATOR ");
            RT.AAdd(aNames, " REPRESENTATIVE ");
            RT.AAdd(aNames, " MR. ");
            RT.AAdd(aNames, " DR. ");
            RT.AAdd(aNames, " HON. ");
            RT.AAdd(aNames, " MRS. ");
            RT.AAdd(aNames, " MS. ");
            RT.AAdd(aNames, " MR ");
            RT.AAdd(aNames, " HON ");
            RT.AAdd(aNames, " MRS ");
            RT.AAdd(aNames, " MS ");
            RT.AAdd(aNames, " DR ");
            RT.AAdd(aNames, " REV. ");
            RT.AAdd(aNames, " REV ");
            RT.AAdd(aNames, " GEN. ");
            RT.AAdd(aNames, " GEN ");
            RT.AAdd(aNames, " ADM. ");
            RT.AAdd(aNames, " ADM ");
            RT.AAdd(aNames, " COL. ");
            RT.AAdd(aNames, " COL ");

            return aNames;
        }

        /// <summary>Parse FIRST, MIDINIT, LASTNAME, SUFFIX and PREFIX.</summary>
        /// <param name="cFull">
        /// <type>STRING</type>
        /// </param>
        /// <returns>
        /// <type>ARRAY</type> of PREFIX, FIRST, MIDINIT, LASTNAME and SUFFIX.
        /// </returns>
        public static __Array SepName(string cFull)
        {
            // Every working field is reset first, so nothing from an earlier call carries over
            // into this one.
            Parts = new __Array();
            CommaSuffixFound = false;

            Prefix = ParsedFirstName = ParsedMiddleName = ParsedLastName = Suffix = Core.Space(0u);

            if (RT.Empty(cFull))
            {
                // Empty input gives five empty strings in the same order as the normal result, so
                // callers always get five elements.
                return new __Array(new __Usual[] { Prefix, ParsedFirstName, ParsedMiddleName, ParsedLastName, Suffix });
            }

            // A single StrTran pass halves a run of spaces but does not always remove it, so the
            // loop repeats. For example, four spaces become two, and then one.
            while (Core.Instr("  ", cFull))
            {
                cFull = RT.StrTran(cFull, Core.Space(2u), Core.Space(1u));
            }

            // Additional nuance; if there is a comma in the name, check the first
            //   word after the comma to see if it is a suffix. If so, remove it, and
            //   treat the portion of the string before the comma as CLASSIC.
            Designation = Core.Space(0u);
            if (Core.Instr(",", cFull))
            {
                // RAt takes the last comma, so only the final comma-separated part is checked as a
                // suffix.
                CommaPos = Core.RAt(",", cFull);

                // A length over 5 also keeps the unsigned expression Len - 6 on the next line from
                // wrapping below zero. Any comma in text of that length marks comma form, unless
                // the check below resets it.
                if (CommaPos > 0u && RT.Len(cFull) > 5u)
                {
                    CommaSuffixFound = true;

                    // CommaPos > Len - 6 means the comma is in the last five characters. For
                    // example, "JOHN SMITH, JR" has length 14 and its comma at 11, and 11 > 8.
                    // Instr is a substring test, so the trimmed tail passes if it appears anywhere
                    // in C_SUFFIXES.
                    if (CommaPos > RT.Len(cFull) - 6u && Core.Instr(Core.AllTrim(RT.SubStr(cFull, CommaPos + 1u)), NameAffixes.C_SUFFIXES))
                    {
                        Designation = Core.AllTrim(RT.SubStr(cFull, CommaPos + 1u));
                        cFull = RT.SubStr(cFull, 1, CommaPos - 1u);

                        // Once the short tail is taken as a suffix, the comma no longer marks a
                        // "LAST, FIRST" layout, so comma form is turned off.
                        CommaSuffixFound = false;
                    }
                }
            }

            // SepSuffix returns the remaining text in slot 0 and any suffix in slot 1.
            Parts = SepSuffix(cFull);
            cFull = Parts[0];
            Suffix = Parts[1];

            if (!RT.Empty(Suffix))
            {
                if (!RT.Empty(Designation))
                {
                    // When both exist, they are joined with a comma. For example, a suffix "JR"
                    // and a designation "ESQ" give "JR, ESQ".
                    Suffix = Core.Trim(Suffix) + ", " + Designation;
                }
            }
            else
            {
                Suffix = Designation;
            }

            // SepPrefix returns the text without the title in slot 0 and the title in slot 1,
            // which may still carry the entry's padding spaces. Both are trimmed here.
            Parts = SepPrefix(cFull);
            cFull = Core.AllTrim(Parts[0]);
            Prefix = Core.AllTrim(Parts[1]);

            CommaPos = Core.RAt(",", cFull);
            SpacePos = Core.At(" ", cFull);

            // A comma that comes before the first space, or a comma kept as comma form, means the
            // text before the comma goes to ParsedLastName and the rest is parsed further.
            if (CommaPos > 1u && (SpacePos > CommaPos || CommaSuffixFound))
            {
                // For example, "SMITH, JOHN A" has its comma at 6 and first space at 7, so
                // ParsedLastName is "SMITH" and "JOHN A" goes on. With no space at all, SpacePos
                // is 0, so only comma form can select this branch.
                ParsedLastName = Core.SubStr3(cFull, 1u, CommaPos - 1u);
                cFull = Core.AllTrim(Core.SubStr2(cFull, CommaPos + 1u));
            }
            else
            {
                // Without a usable comma, the last word is the last name. A single word leaves
                // nothing else, so cFull becomes empty.
                CommaPos = Core.RAt(" ", cFull);
                // CommaPos is reused here as a space position. For "JOHN A SMITH", the last space
                // is at 7, so ParsedLastName is "SMITH" and cFull becomes "JOHN A". With no space,
                // SubStr2 from 1 keeps the whole word.
                ParsedLastName = Core.SubStr2(cFull, CommaPos + 1u);
                if (CommaPos == 0u)
                {
                    cFull = Core.Space(0u);
                }
                else
                {
                    cFull = Core.Trim(RT.SubStr(cFull, 1, CommaPos - 1u));
                }
            }

            if (RT.Empty(Suffix) && CommaSuffixFound)
            {
                // In comma form, a suffix may sit at the end of the part before the comma, so that
                // part goes through SepSuffix a second time.
                Parts = SepSuffix(ParsedLastName);
                ParsedLastName = Parts[0];
                Suffix = Parts[1];
            }

            // " AND " is checked before a plain space so joint names stay together. For example,
            // "JOHN AND MARY" gives ParsedFirstName "JOHN" and ParsedMiddleName "AND MARY".
            CommaPos = Core.At(" AND ", Core.Upper(cFull));

            if (CommaPos == 0u)
            {
                CommaPos = Core.At(" ", cFull);
            }

            if (CommaPos != 0u)
            {
                // The slice starts at the matched space, or at the space before "AND", so LTrim
                // drops that leading space. Upper is used only for finding the match, and the
                // original case is kept.
                ParsedMiddleName = Core.LTrim(RT.SubStr(cFull, CommaPos));
                ParsedFirstName = RT.SubStr(cFull, 1, CommaPos - 1u);
            }
            else
            {
                ParsedFirstName = cFull;
            }

            if (RT.__StringEquals(ParsedLastName, "MC "))
            {
                // xBase string equality here checks whether the name starts with "MC " (unless
                // exact comparison is switched on). The two letters are rewritten and joined to
                // the rest, so "MC DONALD" becomes "McDONALD".
                ParsedLastName = "Mc" + Core.SubStr2(ParsedLastName, 4u);
            }

            if (RT.__StringEquals(ParsedLastName, "O "))
            {
                // In the same way, "O NEIL" becomes "O'NEIL": the text from character 3 onward
                // follows the apostrophe.
                ParsedLastName = "O'" + Core.SubStr2(ParsedLastName, 3u);
            }

            // A lone particle that landed in the middle name belongs in front of the last name,
            // so it is moved there and ParsedMiddleName is cleared.
            if (Core.Upper(Core.AllTrim(ParsedMiddleName)) == "VAN" ||
                Core.Upper(Core.AllTrim(ParsedMiddleName)) == "ST." ||
                Core.Upper(Core.AllTrim(ParsedMiddleName)) == "ST" ||
                Core.Upper(Core.AllTrim(ParsedMiddleName)) == "DE")
            {
                // For example, "JOHN VAN DYKE" first gives first name "JOHN", middle "VAN" and
                // last "DYKE", and this step turns the last name into "VAN DYKE".
                ParsedLastName = Core.AllTrim(ParsedMiddleName) + " " + ParsedLastName;
                ParsedMiddleName = Core.Space(0u);
            }

            // When no middle name was found, the words after the first space are used if they are
            // under 21 characters; otherwise only the last word is tried, with the same limit.
            if (RT.Empty(ParsedMiddleName) && Core.Instr(Core.Space(1u), ParsedFirstName))
            {
                CommaPos = Core.At(Core.Space(1u), ParsedFirstName);
                ScratchText2 = Core.LTrim(Core.SubStr2(ParsedFirstName, CommaPos));

                if (Core.SLen(ScratchText2) < 21u)
                {
                    ParsedMiddleName = ScratchText2;
                    // SubStr3 up to CommaPos keeps the space itself, and RTrim then removes it
                    // from the first name.
                    ParsedFirstName = Core.RTrim(Core.SubStr3(ParsedFirstName, 1u, CommaPos));
                }
                else
                {
                    CommaPos = Core.RAt(Core.Space(1u), ParsedFirstName);
                    ScratchText2 = Core.LTrim(Core.SubStr2(ParsedFirstName, CommaPos));
                    if (Core.SLen(ScratchText2) < 21u)
                    {
                        ParsedMiddleName = ScratchText2;
                        ParsedFirstName = Core.RTrim(Core.SubStr3(ParsedFirstName, 1u, CommaPos));
                    }
                }
            }

            if (!RT.Empty(ParsedMiddleName))
            {
                // Padding with a space on each side lets " MR ", " JR " and " SR " match as whole
                // words even at the start or end of the middle name.
                Scratch = Core.Space(1u) + ParsedMiddleName + Core.Space(1u);

                // A stray title or suffix word inside the middle name is removed from it. It fills Prefix
                // or Suffix only if that field is still empty.
                if (Core.Instr(" MR ", Scratch))
                {
                    if (RT.Empty(Prefix))
                    {
                        Prefix = "MR";
                    }
                    Scratch = RT.StrTran(Scratch, " MR");
                }

                if (Core.Instr(" JR ", Scratch))
                {
                    if (RT.Empty(Suffix))
                    {
                        Suffix = "JR";
                    }
                    // StrTran with no replacement deletes each " JR". For example, " A JR "
                    // becomes " A  ", which later trims to "A", and Suffix becomes "JR" if it was
                    // empty.
                    Scratch = RT.StrTran(Scratch, " JR");
                }
                if (Core.Instr(" SR ", Scratch))
                {
                    if (RT.Empty(Suffix))
                    {
                        Suffix = "SR";
                    }
                    Scratch = RT.StrTran(Scratch, " SR");
                }

                // The padding and any spaces left by the removals are trimmed away here.
                ParsedMiddleName = Core.AllTrim(Scratch);
            }

            // A trailing comma part of ParsedLastName becomes the suffix only if it is under 11
            // characters; longer text is left in place and Suffix is cleared again.
            if (Core.Instr(",", ParsedLastName) && RT.Empty(Suffix))
            {
                CommaPos = Core.RAt(",", ParsedLastName);
                // For example, "SMITH, ESQ" has its last comma at 6, so Suffix is "ESQ" (3
                // characters) and ParsedLastName becomes "SMITH".
                Suffix = Core.LTrim(Core.SubStr2(ParsedLastName, CommaPos + 1u));
                if (Core.SLen(Suffix) < 11u)
                {
                    ParsedLastName = Core.RTrim(Core.SubStr3(ParsedLastName, 1u, CommaPos - 1u));
                }
                else
                {
                    Suffix = Core.Space(0u);
                }
            }

            // The array order is prefix, first, middle, last name and suffix, as in the summary.
            return new __Array(new __Usual[] { Prefix, ParsedFirstName, ParsedMiddleName, ParsedLastName, Suffix });
        }

        /// <summary>Parse PRECINCT into PREC_NAME, WARD and PREC_NUM.</summary>
        /// <param name="cPrecName">
        /// <type>STRING</type>
        /// </param>
        /// <param name="aPrecinct">
        /// <type>ARRAY</type>
        /// </param>
        /// <param name="cCounty">
        /// <type>STRING</type>
        /// </param>
        public static void SepPct(string cPrecName, __Array aPrecinct, string cCounty)
        {
            // Digits leaves out 0, so the single-digit ward test below accepts only 1 to 9 as the
            // first character.
            Digits = "123456789";
            Letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // The label is uppercased and trimmed, and one trailing space is added so that markers
            // written with a trailing space, such as " CITY ", can also match at the end of the
            // text.
            PrecinctText = Core.Upper(Core.AllTrim(cPrecName)) + Core.Space(1u);

            PrecinctNumber = WardNumber = TownshipName = WardName = Core.Space(0u);

            if (Core.Instr("PRECINCT", PrecinctText))
            {
                // When the word PRECINCT is present, it is removed, and the leading "0 " and ward
                // rewrites below are skipped.
                PrecinctText = Core.LTrim(RT.StrTran(PrecinctText, "PRECINCT"));
            }
            else
            {
                if (RT.__StringEquals(Core.SubStr3(PrecinctText, 1u, 2u), "0 "))
                {
                    PrecinctText = Core.LTrim(Core.SubStr2(PrecinctText, 3u));
                }

                // Each ordinal ward phrase matches only when a space comes before it, so a phrase
                // at the very start of the label is not caught. The first match in order from 1ST
                // to 9TH is used.
                if (Core.Instr("WARD", PrecinctText))
                {
                    if (Core.Instr(" 1ST WARD ", PrecinctText))
                    {
                        WardName = " 1ST WARD ";
                    }
                    else if (Core.Instr(" 2ND WARD ", PrecinctText))
                    {
                        WardName = " 2ND WARD ";
                    }
                    else if (Core.Instr(" 3RD WARD ", PrecinctText))
                    {
                        WardName = " 3RD WARD ";
                    }
                    else if (Core.Instr(" 4TH WARD ", PrecinctText))
                    {
                        WardName = " 4TH WARD ";
                    }
                    else if (Core.Instr(" 5TH WARD ", PrecinctText))
                    {
                        WardName = " 5TH WARD ";
                    }
                    else if (Core.Instr(" 6TH WARD ", PrecinctText))
                    {
                        WardName = " 6TH WARD ";
                    }
                    else if (Core.Instr(" 7TH WARD ", PrecinctText))
                    {
                        WardName = " 7TH WARD ";
                    }
                    else if (Core.Instr(" 8TH WARD ", PrecinctText))
                    {
                        WardName = " 8TH WARD ";
                    }
                    else if (Core.Instr(" 9TH WARD ", PrecinctText))
                    {
                        WardName = " 9TH WARD ";
                    }

                    if (!RT.Empty(WardName))
                    {
                        MarkerPos = Core.At(WardName, PrecinctText);
                        // MarkerPos + 1 characters keep the text up to the ward digit, and
                        // MarkerPos + 9 is the trailing space of the 10-character phrase. For
                        // example, "DAYTON 2ND WARD 5 " has the phrase at 7 and becomes "DAYTON
                        // 2-5 ", which the dash step below can split.
                        PrecinctText = RT.SubStr(PrecinctText, 1, MarkerPos + 1u) + "-" + Core.LTrim(RT.SubStr(PrecinctText, MarkerPos + 9u));
                    }
                }
            }

            // " CITY " is always checked. Each later marker is applied only while TownshipName is
            // still empty, so the first marker found in this order decides the township.
            MarkerPos = Core.At(" CITY ", PrecinctText);

            if (MarkerPos != 0u)
            {
                // The township keeps the word CITY. For example, "DAYTON CITY 3 " gives "DAYTON
                // CITY", and " 3 " is left to parse.
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 4u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 5u);
            }

            MarkerPos = Core.At(" TOWNSHIP ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                // TOWNSHIP is shortened to TWP. The cut of MarkerPos characters keeps the space,
                // so "MIAMI TOWNSHIP 2 " gives "MIAMI TWP" and leaves " 2 ". VILLAGE and TP are
                // shortened the same way below, while the other markers are kept as written.
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos) + "TWP";
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 9u);
            }

            MarkerPos = Core.At(" VILLAGE ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos) + "VILL";
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 8u);
            }

            MarkerPos = Core.At(" TWP ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 3u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 4u);
            }

            MarkerPos = Core.At(" VLG ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 3u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 4u);
            }

            MarkerPos = Core.At(" VIL ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 3u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 4u);
            }

            MarkerPos = Core.At(" TP ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos) + "TWP";
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 3u);
            }

            MarkerPos = Core.At(" TWP. ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 4u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 5u);
            }

            MarkerPos = Core.At(" VILL ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 4u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 5u);
            }

            MarkerPos = Core.At(" VILL. ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 5u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 6u);
            }

            MarkerPos = Core.At(" CORP. ", PrecinctText);

            if (RT.Empty(TownshipName) && MarkerPos != 0u)
            {
                TownshipName = Core.SubStr3(PrecinctText, 1u, MarkerPos + 5u);
                PrecinctText = Core.SubStr2(PrecinctText, MarkerPos + 6u);
            }

            MarkerPos = Core.At(" SCHOOL DIS", PrecinctText);

            if (MarkerPos != 0u)
            {
                // Everything from the school marker onward is replaced by "SD". The cut keeps the
                // space before it, so "X SCHOOL DISTRICT 4" becomes "X SD".
                PrecinctText = Core.SubStr3(PrecinctText, 1u, MarkerPos) + "SD";
            }

            MarkerPos = Core.At(" SCHOOLS", PrecinctText);

            if (MarkerPos != 0u)
            {
                PrecinctText = Core.SubStr3(PrecinctText, 1u, MarkerPos) + "SD";
            }

            if (RT.Empty(TownshipName))
            {
                MarkerPos = 0u;

                // A single remaining word is taken as the township, and nothing is left to parse.
                if (!Core.Instr(Core.Space(1u), Core.Trim(PrecinctText)))
                {
                    TownshipName = Core.AllTrim(PrecinctText);
                    PrecinctText = Core.Space(0u);
                }
                else
                {
                    // Both tests are xBase prefix equality: cCounty must start with "25 " and the
                    // text with "COLS ". The first 4 characters are then dropped from the text.
                    if (RT.__StringEquals(cCounty, "25 ") && RT.__StringEquals(PrecinctText, "COLS "))
                    {
                        TownshipName = "COLUMBUS";
                        PrecinctText = Core.LTrim(Core.SubStr2(PrecinctText, 5u));
                    }
                    else if (RT.__StringEquals(PrecinctText, "0"))
                    {
                        PrecinctNumber = PrecinctText;
                        PrecinctText = Core.Space(0u);
                        MarkerPos = 1u;
                    }
                }
            }

            if (!RT.Empty(PrecinctText))
            {
                PrecinctText = Core.AllTrim(PrecinctText);
                SegmentLength = Core.SLen(PrecinctText);

                MarkerPos = 0u;
                DashPos = Core.At("-", PrecinctText);
                SearchPos = Core.At("-", PrecinctText);
                // DashPos and SearchPos hold the same search, so MarkerPos is the first dash.
                MarkerPos = RT.Max(DashPos, SearchPos);

                if (MarkerPos != 0u)
                {
                    // At most three characters may follow the dash. The word before the dash must
                    // have one or two characters and a positive numeric value. In the traced
                    // "DAYTON 2-5", the dash is at 9 of 10, WardName is "DAYTON 2" with its last
                    // space at 7, and 7 + 2 >= 8 while Val("2") is 2. The result is township
                    // "DAYTON", ward "02" and precinct "5".
                    if (SegmentLength - MarkerPos <= 3u)
                    {
                        WardName = Core.RTrim(Core.SubStr3(PrecinctText, 1u, MarkerPos - 1u));
                        DashPos = Core.RAt(Core.Space(1u), WardName);
                        if (DashPos + 2u >= Core.SLen(WardName) && RT.Val(Core.AllTrim(Core.SubStr2(WardName, DashPos))) > 0)
                        {
                            PrecinctNumber = Core.LTrim(Core.SubStr2(PrecinctText, MarkerPos + 1u));
                            TownshipName = Core.RTrim(Core.SubStr3(WardName, 1u, DashPos));
                            WardNumber = RT.PadL(Core.LTrim(Core.SubStr2(WardName, DashPos)), 2u, "0");

                            PrecinctText = Core.Space(0u);
                        }
                    }
                }
            }

            if (!RT.Empty(PrecinctText))
            {
                if (!RT.Empty(TownshipName))
                {
                    // With the township known, all the leftover text is the precinct number. A
                    // leading "#" or "PCT " is stripped, and a bare "PCT" is cleared.
                    PrecinctNumber = Core.AllTrim(PrecinctText);

                    if (RT.__StringEquals(PrecinctNumber, "#"))
                    {
                        PrecinctNumber = Core.SubStr2(PrecinctNumber, 2u);
                    }

                    if (RT.__StringEquals(PrecinctNumber, "PCT "))
                    {
                        PrecinctNumber = Core.LTrim(Core.SubStr2(PrecinctNumber, 4u));
                    }

                    if (Core.SLen(PrecinctNumber) == 3u && RT.__StringEquals(PrecinctNumber, "PCT"))
                    {
                        PrecinctNumber = Core.Space(0u);
                    }

                    SegmentLength = Core.SLen(PrecinctNumber);
                    if (SegmentLength <= 15u)
                    {
                        // A 2- or 3-character code with a digit from 1 to 9 followed by a letter
                        // splits into ward and precinct. For example, "3B" gives ward "3" (padded
                        // to "03" below) and precinct "B". The text is cleared only when the
                        // number is 15 characters or fewer.
                        if ((SegmentLength == 2u || SegmentLength == 3u) && Core.Instr(Core.SubStr3(PrecinctNumber, 1u, 1u), Digits) &&
                            Core.Instr(Core.SubStr3(PrecinctNumber, 2u, 1u), Letters))
                        {
                            WardNumber = Core.SubStr3(PrecinctNumber, 1u, 1u);
                            PrecinctNumber = Core.SubStr2(PrecinctNumber, 2u);
                        }
                        PrecinctText = Core.Space(0u);
                    }
                }
                else
                {
                    TownshipName = Core.AllTrim(PrecinctText);
                    DashPos = Core.At(" ", TownshipName);
                    // SearchPos is the position of a second space after the first one, so 0 means
                    // the text has exactly two words.
                    SearchPos = Core.At(" ", Core.SubStr2(TownshipName, DashPos + 1u));
                    SegmentLength = Core.SLen(TownshipName);

                    // SegmentLength >= 15 is tested first, so SegmentLength - 15 cannot wrap.
                    // DashPos > SegmentLength - 15 means the second word has at most 14
                    // characters. That second word becomes the precinct, and the first word
                    // becomes the township.
                    if (SearchPos == 0u && SegmentLength >= 15u && DashPos > SegmentLength - 15u)
                    {
                        PrecinctNumber = Core.LTrim(Core.SubStr2(TownshipName, DashPos));

                        TownshipName = Core.SubStr3(TownshipName, 1u, DashPos - 1u);

                        WardNumber = Core.Space(0u);

                        if (RT.__StringEquals(PrecinctNumber, "#"))
                        {
                            PrecinctNumber = Core.SubStr2(PrecinctNumber, 2u);
                        }

                        if (RT.__StringEquals(PrecinctNumber, "PCT "))
                        {
                            PrecinctNumber = Core.LTrim(Core.SubStr2(PrecinctNumber, 4u));
                        }

                        if (Core.SLen(PrecinctNumber) == 3u && RT.__StringEquals(PrecinctNumber, "PCT"))
                        {
                            PrecinctNumber = Core.Space(0u);
                        }

                        if (Core.Instr("-", PrecinctNumber))
                        {
                            MarkerPos = Core.At("-", PrecinctNumber);
                            // A dash at either end of the precinct number is removed. An inner
                            // dash splits ward from precinct when it sits before position 5, the
                            // part before it is positive, and the part after it is short. For
                            // example, "12-A" gives ward "12" and precinct "A".
                            if (MarkerPos == 1u)
                            {
                                PrecinctNumber = Core.LTrim(Core.SubStr2(PrecinctNumber, 2u));
                            }
                            else if (MarkerPos == Core.SLen(PrecinctNumber))
                            {
                                PrecinctNumber = Core.SubStr3(PrecinctNumber, 1u, Core.SLen(PrecinctNumber) - 1u);
                            }
                            else
                            {
                                if (MarkerPos < 5u && RT.Val(Core.SubStr3(PrecinctNumber, 1u, MarkerPos - 1u)) > 0 &&
                                    MarkerPos + 15u > Core.SLen(PrecinctNumber))
                                {
                                    if (Core.SLen(Core.Trim(WardNumber)) == 0u)
                                    {
                                        WardNumber = Core.SubStr3(PrecinctNumber, 1u, MarkerPos - 1u);
                                        PrecinctNumber = Core.LTrim(Core.SubStr2(PrecinctNumber, MarkerPos + 1u));
                                    }
                                }
                            }
                        }

                        PrecinctText = Core.Space(0u);

                        // The precinct is cleared when it equals "PRECINCT" padded with spaces to
                        // the width PROGRAM_SETUP.
                        if (RT.__StringEquals(PrecinctNumber, RT.PadR("PRECINCT", PROGRAM_SETUP, " ")))
                        {
                            PrecinctNumber = Core.Space(0u);
                        }
                    }
                }

                // This step and the following ones run only when text was still left after the
                // dash step. A dash before position 4 splits the precinct, so "2-14" gives ward
                // "2" and precinct "14".
                if (RT.Empty(WardNumber) && Core.Instr("-", PrecinctNumber))
                {
                    MarkerPos = Core.At("-", PrecinctNumber);

                    if (MarkerPos < 4u)
                    {
                        WardNumber = Core.SubStr3(PrecinctNumber, 1u, MarkerPos - 1u);
                        PrecinctNumber = Core.LTrim(Core.SubStr2(PrecinctNumber, MarkerPos + 1u));
                    }
                }

                if (RT.Empty(WardNumber + PrecinctNumber) && Core.Instr("-", TownshipName))
                {
                    // With neither number found, the part after the last dash in the township
                    // becomes the precinct.
                    MarkerPos = Core.RAt("-", TownshipName);
                    PrecinctNumber = Core.LTrim(Core.SubStr2(TownshipName, MarkerPos + 1u));
                    TownshipName = Core.SubStr3(TownshipName, 1u, MarkerPos - 1u);
                }

                if (!RT.Empty(WardNumber))
                {
                    // A short ward is padded on the left with zeros, so "3" becomes "03".
                    WardNumber = RT.PadL(Core.AllTrim(WardNumber), 2u, "0");
                }

                MarkerPos = Core.RAt(Core.Space(1u), TownshipName);

                if (MarkerPos != 0u)
                {
                    SegmentLength = Core.SLen(TownshipName);
                    // The last word of the township must be one or two characters and positive. It
                    // fills the precinct if that is empty, or else the ward. For example, "MIAMI
                    // TWP 4" with precinct "B" and no ward gives ward "04" and township "MIAMI
                    // TWP".
                    if (MarkerPos + 2u >= SegmentLength)
                    {
                        if (RT.Val(Core.SubStr2(TownshipName, MarkerPos + 1u)) > 0)
                        {
                            if (RT.Empty(PrecinctNumber))
                            {
                                PrecinctNumber = Core.SubStr2(TownshipName, MarkerPos + 1u);
                                TownshipName = Core.SubStr3(TownshipName, 1u, MarkerPos - 1u);
                            }
                            else if (RT.Empty(WardNumber))
                            {
                                WardNumber = RT.PadL(Core.AllTrim(Core.SubStr2(TownshipName, MarkerPos + 1u)), 2u, "0");
                                TownshipName = Core.SubStr3(TownshipName, 1u, MarkerPos - 1u);
                            }
                        }
                    }
                }
            }

            // Results go into the caller's array by position, so it must already have at least
            // three elements: township, ward and precinct.
            aPrecinct[0] = TownshipName;
            aPrecinct[1] = WardNumber;
            aPrecinct[2] = PrecinctNumber;
        }

        /// <summary>
        /// Removes the first title found from A_PREFIXES and returns the remaining text and the
        /// title.
        /// </summary>
        public static __Array SepPrefix(string XFULL)
        {
            string prefixText;

            // The name is padded with a space on each side so that space-bounded entries can match
            // at its first and last word. UpperFull is an uppercase copy used only for matching,
            // with the same positions as XFULL.
            XFULL = Core.Space(1u) + XFULL + Core.Space(1u);
            UpperFull = Core.Upper(XFULL);
            prefixText = Core.Space(0u);

            PrefixCount = RT.ALen(NameAffixes.A_PREFIXES);
            FullLength = Core.SLen(UpperFull);

            // The entries are tried in array order, and the loop stops at the first one found
            // anywhere in the text. Because of this, the entry order decides which title wins.
            for (PrefixIndex = 1u; PrefixIndex <= PrefixCount; PrefixIndex++)
            {
                MatchPos = Core.At(NameAffixes.A_PREFIXES[(int)PrefixIndex - 1], Core.Upper(UpperFull));

                if (MatchPos != 0u)
                {
                    // The title is copied from the original-case text at the match position, using
                    // the entry's length. It can still contain the entry's padding spaces, which
                    // SepName trims.
                    prefixText = Core.SubStr3(XFULL, MatchPos, Core.SLen(NameAffixes.A_PREFIXES[(int)PrefixIndex - 1]));

                    if (MatchPos > 1u)
                    {
                        // This is true when the match ends on the last character, because MatchPos
                        // + length then equals FullLength + 1. Only the text before the match is
                        // kept. Otherwise the text before and after the match are joined.
                        if (MatchPos + Core.SLen(NameAffixes.A_PREFIXES[(int)PrefixIndex - 1]) > FullLength)
                        {
                            XFULL = Core.SubStr3(XFULL, 1u, MatchPos - 1u);
                        }
                        else
                        {
                            XFULL = Core.SubStr3(XFULL, 1u, MatchPos - 1u) +
                                Core.SubStr2(XFULL, MatchPos + Core.SLen(NameAffixes.A_PREFIXES[(int)PrefixIndex - 1]));
                        }
                    }
                    else
                    {
                        // A match at position 1 starts at the padding space. For example, " MR.
                        // JOHN SMITH " with " MR. " (5 characters) keeps the text from character
                        // 6: "JOHN SMITH ".
                        XFULL = Core.SubStr2(XFULL, Core.SLen(NameAffixes.A_PREFIXES[(int)PrefixIndex - 1]) + 1u);
                    }

                    if (RT.__StringEquals(prefixText, "("))
                    {
                        // A title that begins with "(" loses that first character and every ")",
                        // so "(REV)" becomes "REV".
                        prefixText = RT.StrTran(Core.SubStr2(prefixText, 2u), ")");
                    }
                    break;
                }
            }

            // Trimming removes any padding that was left. With no match, the title is empty and
            // only the padding is gone.
            XFULL = Core.AllTrim(XFULL);

            return new __Array(new __Usual[] { XFULL, prefixText });
        }
    }
}
