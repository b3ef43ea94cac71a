/*
 * Converts all-capital name and address text to mixed case and normalizes post-office-box wording.
 * LowFld is the main path. It returns text that already contains lower-case letters unchanged and
 * splits everything else at spaces. For each word it decides between keeping capitals (digits,
 * periods, '&' or no vowel) and capitalizing only the first letter. It then applies DashSlash, the
 * ordinal-suffix rules and the surname helpers Mac, Van and OddBall, and joins the words with
 * single spaces. LowRest is the shared first-letter-capital step that LowFld and DashSlash both
 * use, while AddrCheck and CapFirst stand alone and call none of the other methods here.
 */
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Rewrites the usual spellings of a post-office-box prefix to 'PO ', upper-cases the
        /// character after the first hyphen, then removes every period and any leading blanks. Only
        /// the first ' P O ' inside the text and the first hyphen are handled; the prefix tests
        /// below only rewrite a matching opening.
        /// </summary>
        public static string AddrCheck(string cLine)
        {
            uint i;
            string l;
            if (Instr(" P O ", cLine))
            {
                // At returns a 1-based position, so for '123 P O BOX 5' i is 4, l is '123', and
                // restStart 9 skips the five matched characters, giving '123 PO BOX 5'.
                i = At(" P O ", cLine);
                l = SubStr3(cLine, 1, i - 1);
                uint restStart = i + 5;
                cLine = l + " PO " + SubStr2(cLine, restStart);
            }
            // These prefix tests use the runtime's = comparison, which is a starts-with test when
            // exact comparison is off; the rebuild keeps text from the fifth character on, so 'P O
            // BOX 7' becomes 'PO BOX 7'.
            if (__StringEquals(cLine, "P O "))
            {
                cLine = "PO " + SubStr2(cLine, 5);
            }
            // 'P.O. ' is five characters, so SubStr2 from 5 starts on its trailing space, which
            // LTrim then drops: 'P.O. BOX 9' becomes 'PO BOX 9'. These literal-period tests must
            // run before StrTran strips the periods.
            if (__StringEquals(cLine, "P.o. ") || __StringEquals(cLine, "P.O. "))
            {
                cLine = "PO " + LTrim(SubStr2(cLine, 5));
            }
            // 'P. O. ' is six characters, so the text kept starts on its trailing space, which
            // LTrim removes: 'P. O. BOX 3' becomes 'PO BOX 3'.
            if (__StringEquals(cLine, "P. O. "))
            {
                cLine = "PO " + LTrim(SubStr2(cLine, 6));
            }
            // 'Post Office ' is twelve characters, so the tail again starts on the separating
            // blank and LTrim removes it, giving 'PO BOX ...'.
            if (__StringEquals(cLine, "Post Office "))
            {
                cLine = "PO " + LTrim(SubStr2(cLine, 12));
            }
            if (Instr("-", cLine))
            {
                // Only the first hyphen counts: for '12-a Elm' i is 3, l is '12', n is 'A' and the
                // rest starts at 5, giving '12-A Elm'. When the hyphen is the last character, n
                // and the rest are both empty.
                i = At("-", cLine);
                l = SubStr3(cLine, 1, i - 1);
                string n = Upper(SubStr3(cLine, i + 1, 1));
                uint restStart = i + 2;
                cLine = l + "-" + n + SubStr2(cLine, restStart);
            }
            // StrTran with no replacement argument deletes each period, so 'Elm St.' becomes 'Elm
            // St' and 'PO BOX' results are period-free.
            cLine = StrTran(cLine, ".");
            return LTrim(cLine);
        }

        /// <summary>
        /// Upper-cases the first character and every character that follows a space, and
        /// lower-cases the rest; digits and punctuation pass through the same steps. Example: 'JOHN
        /// SMITH' first becomes 'John smith', then the loop fixes the 'S' to give 'John Smith'.
        /// </summary>
        public static string CapFirst(string cString)
        {
            uint i;
            cString = Upper(SubStr3(cString, 1, 1)) + Lower(SubStr2(cString, 2));
            // The length is read once, after the first rewrite; later rewrites only replace one
            // character with its upper-case form.
            uint length = SLen(cString);
            // The loop starts at 2 so that position i - 1 exists; for 'John smith' the test
            // succeeds at i = 6, where position 5 is a space.
            for (i = 2; i <= length; i += 1)
            {
                if (SubStr2(cString, i) != " " && SubStr3(cString, i - 1, 1) == " ")
                {
                    cString = SubStr3(cString, 1, i - 1) + Upper(SubStr3(cString, i, 1)) +
                                    SubStr2(cString, i + 1);
                }
            }
            return cString;
        }

        /// <summary>
        /// Splits cString at each cChr and rejoins the pieces in order, separators included. A
        /// piece is re-capitalized with LowRest only if it is longer than two characters, contains
        /// a vowel, and has no cToUse character between its first and last characters; any other
        /// piece is copied as it is.
        /// </summary>
        public static string DashSlash(string cString, string cChr)
        {
            uint cPos, cLen;
            string cToUse;
            string cPart, cPart1;
            // A piece split on '/' is left alone when it holds an inner '.', and a piece split on
            // '-' when it holds an inner '/'.
            if (__StringEquals(cChr, "/"))
            {
                cToUse = ".";
            }
            else
            {
                cToUse = "/";
            }
            // cPart holds the text not yet processed and cString is rebuilt from the finished
            // pieces, so the input value is consumed step by step.
            cPart = cString;
            cString = "";
            do
            {
                cPos = At(cChr, cPart);
                cLen = SLen(cPart);
                if (cPos != 0)
                {
                    // The piece keeps its trailing separator: for 'SMITH-JONES' split on '-',
                    // cPart becomes 'SMITH-' (length 6) and cPart1 'JONES'.
                    cPart1 = SubStr2(cPart, cPos + 1);
                    cPart = SubStr3(cPart, 1, cPos);
                    cLen = SLen(cPart);
                    // Because the separator is the last character, the inner range SubStr3(cPart,
                    // 2, cLen - 2) covers positions 2 to cLen - 1 and skips it; 'SMITH-' checks
                    // 'MITH' and becomes 'Smith-', while 'C/' has length 2 and is kept.
                    if (cLen > 2 && (Instr("A", Upper(cPart))
                                              || Instr("E", Upper(cPart))
                                              || Instr("I", Upper(cPart))
                                              || Instr("O", Upper(cPart))
                                              || Instr("U", Upper(cPart)))
                         && !Instr(cToUse, SubStr3(cPart, 2, cLen - 2)))
                    {
                        cPart = LowRest(cPart);
                    }
                    cString += cPart;
                    // The remainder after the separator becomes the next piece, and the loop
                    // searches it for the next cChr.
                    cPart = cPart1;
                    cPos = 0;
                }
                else
                {
                    // The final piece has no separator left; for the example 'JONES' becomes
                    // 'Jones', so the result is 'Smith-Jones'. A string without any cChr reaches
                    // this branch on the first pass as one piece.
                    if (cLen > 2 && (Instr("A", Upper(cPart))
                                                  || Instr("E", Upper(cPart))
                                                  || Instr("I", Upper(cPart))
                                                  || Instr("O", Upper(cPart))
                                                  || Instr("U", Upper(cPart)))
                             && !Instr(cToUse, SubStr3(cPart, 2, cLen - 2)))
                    {
                        cPart = LowRest(cPart);
                    }
                    cString += cPart;
                    // The loop only ends here, after the last piece is appended.
                    break;
                }
            }
            while (true);
            return cString;
        }

        /// <summary>
        /// Returns an all-upper-case line converted to mixed case word by word. An empty line, or
        /// one that differs from its own upper-case form (already mixed case), is returned
        /// unchanged, so a second call on the result does not process it again.
        /// </summary>
        public static string LowFld(string cLine)
        {
            string i;
            uint cPos;
            uint cLen;
            string cPart, cPart1;
            // i is the output accumulator, not an index; a single space means no word has been
            // written yet.
            i = " ";
            if (Empty(cLine) || cLine !=
                Upper(cLine))
            {
                return cLine;
            }
            // Text with an inner space takes the word loop; a single word, even with trailing
            // blanks, takes the last branch at the end.
            if (Instr(" ", RTrim(cLine)))
            {
                cPart = RTrim(cLine);
                do
                {
                    // Words are taken from the front while the remainder still holds a space; the
                    // final word falls into the else branch, which also finishes the whole line.
                    if (Instr(" ", RTrim(cPart)))
                    {
                        // cPart1 receives the text before the first space and cPart the text after
                        // it: 'MAIN ST.' gives 'MAIN' and 'ST.'.
                        cPos = At(" ", cPart);
                        cPart1 = SubStr3(cPart, 1, cPos - 1);
                        cPart = SubStr2(cPart, cPos + 1);
                        // A word with a digit or a period, or any word with '&', is upper-cased;
                        // unlike the final-word branch, this test does not look at '/'.
                        if (!(!Instr("1", cPart1) && !Instr("2", cPart1)
                                                                  && !Instr("3", cPart1) &&
                                                                  !Instr("4", cPart1) &&
                                                                  !Instr("5", cPart1) && !Instr("6", cPart1) &&
                                                                  !Instr("7", cPart1) && !Instr("8", cPart1) &&
                                                                  !Instr("9", cPart1) && !Instr("0", cPart1)
                                                                  && !Instr(".", cPart1)) || Instr("&", cPart1))
                        {
                            cPart1 = Upper(cPart1);
                            cLen = SLen(RTrim(cPart1));
                            // A word ending in '.' with no earlier period is treated as an
                            // abbreviation and gets LowRest, so 'ST.' becomes 'St.' at this step
                            // while 'U.S.' keeps its capitals.
                            if ((__StringEquals(SubStr3(cPart1, cLen, 1), ".")
                                 || __StringEquals(SubStr3(cPart1, cLen - 1, 2), ".,"))
                                && !Instr(".", SubStr3(cPart1, 1, cLen - 1)))
                            {
                                cPart1 = LowRest(cPart1);
                            }
                        }
                        else if (!(!Instr("A", Upper(cPart1)) && !Instr("E", Upper(cPart1))
                                                                             && !Instr("I", Upper(cPart1))
                                                                             &&
                                                                             !Instr("O", Upper(cPart1)) &&
                                                                             !Instr("U", Upper(cPart1)))
                                 || Instr("Y", Upper(cPart1)))
                        {
                            // A word containing a vowel or Y gets only an initial capital, e.g.
                            // 'MAIN' becomes 'Main' here; a word with neither, such as 'NW', is
                            // upper-cased instead.
                            cPart1 = LowRest(cPart1);
                        }
                        else
                        {
                            cPart1 = Upper(cPart1);
                        }
                        // LowRest above lowered everything after the first letter, so hyphenated
                        // and slashed words are re-capitalized piece by piece: 'SMITH-JONES'
                        // becomes 'Smith-jones' and then 'Smith-Jones'.
                        if (Instr("-", cPart1))
                        {
                            cPart1 = DashSlash(cPart1, "-");
                        }
                        if (Instr("/", cPart1))
                        {
                            cPart1 = DashSlash(cPart1, "/");
                        }
                        // Words holding an ordinal ending are lower-cased after their first
                        // character, which is a digit and so unchanged: '21ST' becomes '21st' and
                        // '40TH' becomes '40th'.
                        if (!(!Instr("1ST", cPart1) && !Instr("2ND", cPart1)
                                                                    && !Instr("3RD", cPart1) &&
                                                                    !Instr("4TH", cPart1) &&
                                                                    !Instr("5TH", cPart1) &&
                                                                    !Instr("6TH", cPart1) && !Instr("7TH", cPart1)
                                                                    && !Instr("8TH", cPart1) &&
                                                                    !Instr("9TH", cPart1)) || Instr("0TH", cPart1))
                        {
                            cPart1 = LowRest(cPart1);
                        }
                        // '11TH', '12TH' and '13TH' contain none of the endings tested above, so
                        // they need this separate check: '12TH' becomes '12th'.
                        if (!(!Instr("11TH", cPart1) && !Instr("12TH", cPart1)) ||
                            Instr("13TH", cPart1))
                        {
                            cPart1 = LowRest(cPart1);
                        }
                        // With non-exact comparison these are starts-with tests on the already
                        // capitalized word: 'Mcdonald' becomes 'McDonald' and 'O'brien' becomes
                        // 'O'Brien'. The 'O'' test must come before the 'O' test below, because
                        // every word starting with 'O'' also starts with 'O'.
                        if (__StringEquals(cPart1, "Mc") || __StringEquals(cPart1, "O'"))
                        {
                            cPart1 = SubStr3(cPart1, 1, 2) + Upper(SubStr3(cPart1, 3, 1)) +
                                                 SubStr2(cPart1, 4);
                        }
                        else if (__StringEquals(cPart1, "Mac") || __StringEquals(cPart1, "O"))
                        {
                            // Words starting with 'Mac' or 'O' go to the Mac lookup, which only
                            // changes listed surnames: 'Obrien' becomes 'O'Brien', while 'Ohio' is
                            // returned as 'Ohio'.
                            cPart1 = Mac(cPart1);
                        }
                        else if (__StringEquals(cPart1, "Van"))
                        {
                            cPart1 = Van(cPart1);
                        }
                        else if (SLen(RTrim(cPart1)) < 6)
                        {
                            // This chain is exclusive, so at most one of Mac, Van and OddBall runs
                            // per word, and OddBall is reached only by words shorter than six
                            // characters that matched no prefix above.
                            cPart1 = OddBall(cPart1);
                        }
                        // The first word replaces the single-space marker; each later word is
                        // appended after one space with its trailing blanks removed.
                        if (i != " ")
                        {
                            i = i + " " + RTrim(cPart1);
                        }
                        else
                        {
                            i = RTrim(cPart1);
                        }
                    }
                    else
                    {
                        // The last word of a multi-word line gets the same treatment as the words
                        // before it, except that a '/' also keeps it in the upper-case branch.
                        if (!(!Instr("1", cPart) && !Instr("2", cPart) && !Instr("3", cPart)
                                                                  && !Instr("4", cPart) &&
                                                                  !Instr("5", cPart) && !Instr("6", cPart)
                                                                  && !Instr("7", cPart) && !Instr("8", cPart) &&
                                                                  !Instr("9", cPart) && !Instr("0", cPart)
                                                                  && !Instr(".", cPart) && !Instr("/", cPart))
                            || Instr("&", cPart))
                        {
                            cPart = Upper(cPart);
                            cLen = SLen(RTrim(cPart));
                            // The abbreviation rule is the same as for the earlier words, so a
                            // final 'AVE.' becomes 'Ave.' at this step.
                            if ((__StringEquals(SubStr3(cPart, cLen, 1), ".")
                                 || __StringEquals(SubStr3(cPart, cLen - 1, 2), ".,"))
                                && !Instr(".", SubStr3(cPart, 1, cLen - 1)))
                            {
                                cPart = LowRest(cPart);
                            }
                        }
                        else if (!(!Instr("A", Upper(cPart)) && !Instr("E", Upper(cPart)) &&
                                                         !Instr("I", Upper(cPart))
                                                         && !Instr("O", Upper(cPart)) && !Instr("U", Upper(cPart)))
                                 || Instr("Y", Upper(cPart)))
                        {
                            cPart = LowRest(cPart);
                        }
                        else
                        {
                            cPart = Upper(cPart);
                        }
                        if (Instr("-", cPart))
                        {
                            cPart = DashSlash(cPart, "-");
                        }
                        if (Instr("/", cPart))
                        {
                            cPart = DashSlash(cPart, "/");
                        }
                        if (!(!Instr("1ST", cPart) && !Instr("2ND", cPart) && !Instr("3RD", cPart) &&
                              !Instr("4TH", cPart)
                              && !Instr("5TH", cPart) && !Instr("6TH", cPart) && !Instr("7TH", cPart) &&
                              !Instr("8TH", cPart)
                              && !Instr("9TH", cPart)) || Instr("0TH", cPart))
                        {
                            cPart = LowRest(cPart);
                        }
                        if (!(!Instr("11TH", cPart) && !Instr("12TH", cPart)) ||
                            Instr("13TH", cPart))
                        {
                            cPart = LowRest(cPart);
                        }
                        // The same exclusive prefix chain as above applies to the final word, so a
                        // closing 'MACDONALD' reaches Mac as 'Macdonald' and comes back as
                        // 'MacDonald'.
                        if (__StringEquals(cPart, "Mc") || __StringEquals(cPart, "O'"))
                        {
                            cPart = SubStr3(cPart, 1, 2) + Upper(SubStr3(cPart, 3, 1)) +
                                                SubStr2(cPart, 4);
                        }
                        else if (__StringEquals(cPart, "Mac") || __StringEquals(cPart, "O"))
                        {
                            cPart = Mac(cPart);
                        }
                        else if (__StringEquals(cPart, "Van"))
                        {
                            cPart = Van(cPart);
                        }
                        else if (SLen(RTrim(cPart)) < 6)
                        {
                            cPart = OddBall(cPart);
                        }
                        if (i != " ")
                        {
                            i = i + " " + RTrim(cPart);
                        }
                        else
                        {
                            i = RTrim(cPart);
                        }
                        // The joined words replace the input, and this break is the loop's only
                        // exit.
                        cLine = LTrim(i);
                        break;
                    }
                }
                while (true);
            }
            else
            {
                // Single-word input has already passed the all-capitals check, so the vowel test
                // below can look at cLine directly. This branch has no else that upper-cases
                // again: '12B' takes the first branch, and 'BOX' becomes 'Box' in the second.
                if (!(!Instr("1", cLine) && !Instr("2", cLine) && !Instr("3", cLine) &&
                     !Instr("4", cLine) && !Instr("5", cLine) &&
                     !Instr("6", cLine) && !Instr("7", cLine) && !Instr("8", cLine) &&
                     !Instr("9", cLine) && !Instr("0", cLine) &&
                     !Instr(".", cLine) && !Instr("/", cLine)) || Instr("&", cLine))
                {
                    cLine = Upper(cLine);
                    cLen = SLen(RTrim(cLine));
                    if ((__StringEquals(SubStr3(cLine, cLen, 1), ".")
                         || __StringEquals(SubStr3(cLine, cLen - 1, 2), ".,"))
                        && !Instr(".", SubStr3(cLine, 1, cLen - 1)))
                    {
                        cLine = LowRest(cLine);
                    }
                }
                else if (!(!Instr("A", cLine) && !Instr("E", cLine) && !Instr("I", cLine) &&
                          !Instr("O", cLine) && !Instr("U", cLine)) || Instr("Y", cLine))
                {
                    cLine = LowRest(cLine);
                }
                if (Instr("-", cLine))
                {
                    cLine = DashSlash(cLine, "-");
                }
                if (Instr("/", cLine))
                {
                    cLine = DashSlash(cLine, "/");
                }
                if (!(!Instr("1ST", cLine) && !Instr("2ND", cLine) && !Instr("3RD", cLine) &&
                      !Instr("4TH", cLine) && !Instr("5TH", cLine) &&
                      !Instr("6TH", cLine) && !Instr("7TH", cLine) && !Instr("8TH", cLine) &&
                      !Instr("9TH", cLine)) || Instr("0TH", cLine))
                {
                    cLine = LowRest(cLine);
                }
                if (!(!Instr("11TH", cLine) && !Instr("12TH", cLine)) || Instr("13TH", cLine))
                {
                    cLine = LowRest(cLine);
                }
                if (__StringEquals(cLine, "Mc") || __StringEquals(cLine, "O'"))
                {
                    // Same prefix handling as in the word loop, with the tail after the third
                    // character also lower-cased: 'Mcgee' becomes 'McGee'.
                    cLine = SubStr3(cLine, 1, 2) + Upper(SubStr3(cLine, 3, 1)) +
                            Lower(SubStr2(cLine, 4));
                }
                else if (__StringEquals(cLine, "Mac") || __StringEquals(cLine, "O"))
                {
                    cLine = Mac(cLine);
                }
                else if (__StringEquals(cLine, "Van"))
                {
                    cLine = Van(cLine);
                }
                else if (SLen(RTrim(cLine)) < 6)
                {
                    cLine = OddBall(cLine);
                }
            }
            // The result is either the original text or the rebuilt, left-trimmed word sequence.
            return cLine;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest, so 'MAIN' becomes 'Main'. Text
        /// whose right-trimmed length is 0 or 1, such as 'A' or 'A ', is returned unchanged. A
        /// leading digit is not affected, which is what lets LowFld use it for ordinals such as
        /// '21ST'.
        /// </summary>
        public static string LowRest(string cString)
        {
            if (SLen(RTrim(cString)) > 1)
            {
                cString = Upper(SubStr3(cString, 1, 1)) + Lower(SubStr2(cString, 2));
            }
            return cString;
        }

        /// <summary>
        /// Maps a word to a fixed spelling from a list of Mac and O' surnames, e.g. 'Macdonald'
        /// becomes 'MacDonald' and 'Obrien' becomes 'O'Brien'. The match uses exact .NET equality
        /// on the whole upper-cased word, so a trailing blank or any extra character misses.
        /// </summary>
        public static string Mac(string cString)
        {
            // cHold keeps the text as received, so a word that is not in the list comes back in
            // its original case rather than upper-cased.
            var cHold = cString;
            cString = Upper(cString);
            // Each branch tests one complete upper-case name; the comparison is case-insensitive
            // only because the input was upper-cased just above.
            if (cString == "MACALLISTER")
            {
                cString = "MacAllister";
            }
            else if (cString == "MACARDLE")
            {
                cString = "MacArdle";
            }
            else if (cString == "MACARTHUR")
            {
                cString = "MacArthur";
            }
            else if (cString == "MACAULEY")
            {
                cString = "MacAuley";
            }
            else if (cString == "MACBETH")
            {
                cString = "MacBeth";
            }
            else if (cString == "MACBRIAR")
            {
                cString = "MacBriar";
            }
            else if (cString == "MACBURNEY")
            {
                cString = "MacBurney";
            }
            else if (cString == "MACCALLUM")
            {
                cString = "MacCallum";
            }
            else if (cString == "MACCARTEY")
            {
                cString = "MacCartey";
            }
            else if (cString == "MACCARTHY")
            {
                cString = "MacCarthy";
            }
            else if (cString == "MACCLEENS")
            {
                cString = "MacCleens";
            }
            else if (cString == "MACCLENNY")
            {
                cString = "MacClenny";
            }
            else if (cString == "MACCONLEY")
            {
                cString = "MacConley";
            }
            else if (cString == "MACCONNELL")
            {
                cString = "MacConnell";
            }
            else if (cString == "MACCORMICK")
            {
                cString = "MacCormick";
            }
            else if (cString == "MACCRACKEN")
            {
                cString = "MacCracken";
            }
            else if (cString == "MACDERMID")
            {
                cString = "MacDermid";
            }
            else if (cString == "MACDIARMID")
            {
                cString = "MacDiarmid";
            }
            else if (cString == "MACDONALD")
            {
                cString = "MacDonald";
            }
            else if (cString == "MACDOUGAL")
            {
                cString = "MacDougal";
            }
            else if (cString == "MACDOWELL")
            {
                cString = "MacDowell";
            }
            else if (cString == "MACEACHEN")
            {
                cString = "MacEachen";
            }
            else if (cString == "MACEWEN")
            {
                cString = "MacEwen";
            }
            else if (cString == "MACFARLAND")
            {
                cString = "MacFarland";
            }
            else if (cString == "MACFARLANE")
            {
                cString = "MacFarlane";
            }
            else if (cString == "MACGEE")
            {
                cString = "MacGee";
            }
            else if (cString == "MACGREGOR")
            {
                cString = "MacGregor";
            }
            else if (cString == "MACHATTON")
            {
                cString = "MacHatton";
            }
            else if (cString == "MACINNIS")
            {
                cString = "MacInnis";
            }
            else if (cString == "MACINTOSH")
            {
                cString = "MacIntosh";
            }
            else if (cString == "MACINTYRE")
            {
                cString = "MacIntyre";
            }
            else if (cString == "MACKAY")
            {
                cString = "MacKay";
            }
            else if (cString == "MACKENDRICK")
            {
                cString = "MacKendrick";
            }
            else if (cString == "MACKENZIE")
            {
                cString = "MacKenzie";
            }
            else if (cString == "MACKINNON")
            {
                cString = "MacKinnon";
            }
            else if (cString == "MACKNIGHT")
            {
                cString = "MacKnight";
            }
            else if (cString == "MACLAUGHLIN")
            {
                cString = "MacLaughlin";
            }
            else if (cString == "MACLEAN")
            {
                cString = "MacLean";
            }
            else if (cString == "MACLEID")
            {
                cString = "MacLeid";
            }
            else if (cString == "MACLELLAN")
            {
                cString = "MacLellan";
            }
            else if (cString == "MACLEOD")
            {
                cString = "MacLeod";
            }
            else if (cString == "MACMASTER")
            {
                cString = "MacMaster";
            }
            else if (cString == "MACMEANS")
            {
                cString = "MacMeans";
            }
            else if (cString == "MACMILLAN")
            {
                cString = "MacMillan";
            }
            else if (cString == "MACMORLAND")
            {
                cString = "MacMorland";
            }
            else if (cString == "MACMULLEN")
            {
                cString = "MacMullen";
            }
            else if (cString == "MACMURDO")
            {
                cString = "MacMurdo";
            }
            else if (cString == "MACNAB")
            {
                cString = "MacNab";
            }
            else if (cString == "MACNAUGHT")
            {
                cString = "MacNaught";
            }
            else if (cString == "MACNAUGHTON")
            {
                cString = "MacNaughton";
            }
            else if (cString == "MACNEILL")
            {
                cString = "MacNeill";
            }
            else if (cString == "MACPHAIL")
            {
                cString = "MacPhail";
            }
            else if (cString == "MACPHEE")
            {
                cString = "MacPhee";
            }
            else if (cString == "MACPHERSON")
            {
                cString = "MacPherson";
            }
            else if (cString == "MACQUISTON")
            {
                cString = "MacQuiston";
            }
            else if (cString == "MACRAE")
            {
                cString = "MacRae";
            }
            else if (cString == "MACROBERTS")
            {
                cString = "MacRoberts";
            }
            else if (cString == "MACVEIGH")
            {
                cString = "MacVeigh";
            }
            else if (cString == "MACWATT")
            {
                cString = "MacWatt";
            }
            else if (cString == "MACWHYTE")
            {
                cString = "MacWhyte";
            }
            else if (cString == "OBANION")
            {
                // From here on the keys have no apostrophe and the stored spellings add one,
                // because LowFld sends words that start with 'O' but not with 'O''.
                cString = "O'Banion";
            }
            else if (cString == "OBANNON")
            {
                cString = "O'Bannon";
            }
            else if (cString == "OBIAL")
            {
                cString = "O'Bial";
            }
            else if (cString == "OBOYLE")
            {
                cString = "O'Boyle";
            }
            else if (cString == "OBRIAN")
            {
                cString = "O'Brian";
            }
            else if (cString == "OBRIEN")
            {
                cString = "O'Brien";
            }
            else if (cString == "OBRYAN")
            {
                cString = "O'Bryan";
            }
            else if (cString == "OBRYANT")
            {
                cString = "O'Bryant";
            }
            else if (cString == "OBRYON")
            {
                cString = "O'Bryon";
            }
            else if (cString == "OBYRNE")
            {
                cString = "O'Byrne";
            }
            else if (cString == "OCAIN")
            {
                cString = "O'Cain";
            }
            else if (cString == "OCALLAGHAN")
            {
                cString = "O'Callaghan";
            }
            else if (cString == "OCAMPO")
            {
                cString = "O'Campo";
            }
            else if (cString == "OCONNELL")
            {
                cString = "O'Connell";
            }
            else if (cString == "OCONNER")
            {
                cString = "O'Conner";
            }
            else if (cString == "OCONNOR")
            {
                cString = "O'Connor";
            }
            else if (cString == "OCULL")
            {
                cString = "O'Cull";
            }
            else if (cString == "ODANIEL")
            {
                cString = "O'Daniel";
            }
            else if (cString == "ODAUGHERTY")
            {
                cString = "O'Daugherty";
            }
            else if (cString == "ODAY")
            {
                cString = "O'Day";
            }
            else if (cString == "ODEA")
            {
                cString = "O'Dea";
            }
            else if (cString == "ODOHERTY")
            {
                cString = "O'Doherty";
            }
            else if (cString == "ODONNEL")
            {
                cString = "O'Donnel";
            }
            else if (cString == "ODONNELL")
            {
                cString = "O'Donnell";
            }
            else if (cString == "ODONOHOE")
            {
                cString = "O'Donohoe";
            }
            else if (cString == "ODONOVAN")
            {
                cString = "O'Donovan";
            }
            else if (cString == "ODOWD")
            {
                cString = "O'Dowd";
            }
            else if (cString == "ODRISCOLL")
            {
                cString = "O'Driscoll";
            }
            else if (cString == "ODROBINAK")
            {
                cString = "O'Drobinak";
            }
            else if (cString == "ODWYER")
            {
                cString = "O'Dwyer";
            }
            else if (cString == "OFARRELL")
            {
                cString = "O'Farrell";
            }
            else if (cString == "OFLAHERTY")
            {
                cString = "O'Flaherty";
            }
            else if (cString == "OFLINN")
            {
                cString = "O'Flinn";
            }
            else if (cString == "OGARA")
            {
                cString = "O'Gara";
            }
            else if (cString == "OGORMAN")
            {
                cString = "O'Gorman";
            }
            else if (cString == "OGRADY")
            {
                cString = "O'Grady";
            }
            else if (cString == "OGUINN")
            {
                cString = "O'Guinn";
            }
            else if (cString == "OHAGAN")
            {
                cString = "O'Hagan";
            }
            else if (cString == "OHAIR")
            {
                cString = "O'Hair";
            }
            else if (cString == "OHALLORAN")
            {
                cString = "O'Halloran";
            }
            else if (cString == "OHANDLEY")
            {
                cString = "O'Handley";
            }
            else if (cString == "OHARA")
            {
                cString = "O'Hara";
            }
            else if (cString == "OHARE")
            {
                cString = "O'Hare";
            }
            else if (cString == "OHARRA")
            {
                cString = "O'Harra";
            }
            else if (cString == "OHEAREN")
            {
                cString = "O'Hearen";
            }
            else if (cString == "OHEARN")
            {
                cString = "O'Hearn";
            }
            else if (cString == "OHERN")
            {
                cString = "O'Hern";
            }
            else if (cString == "OHERRON")
            {
                cString = "O'Herron";
            }
            else if (cString == "OKANE")
            {
                cString = "O'Kane";
            }
            else if (cString == "OKEEFE")
            {
                cString = "O'Keefe";
            }
            else if (cString == "OKOON")
            {
                cString = "O'Koon";
            }
            else if (cString == "OLEAR")
            {
                cString = "O'Lear";
            }
            else if (cString == "OLEARY")
            {
                cString = "O'Leary";
            }
            else if (cString == "OLONE")
            {
                cString = "O'Lone";
            }
            else if (cString == "OMALEY")
            {
                cString = "O'Maley";
            }
            else if (cString == "OMALLEY")
            {
                cString = "O'Malley";
            }
            else if (cString == "OMALLY")
            {
                cString = "O'Mally";
            }
            else if (cString == "OMARA")
            {
                cString = "O'Mara";
            }
            else if (cString == "OMEARA")
            {
                cString = "O'Meara";
            }
            else if (cString == "OMERA")
            {
                cString = "O'Mera";
            }
            else if (cString == "ONEAL")
            {
                cString = "O'Neal";
            }
            else if (cString == "ONEIL")
            {
                cString = "O'Neil";
            }
            else if (cString == "ONEILE")
            {
                cString = "O'Neile";
            }
            else if (cString == "ONEILL")
            {
                cString = "O'Neill";
            }
            else if (cString == "ONESTI")
            {
                cString = "O'Nesti";
            }
            else if (cString == "OREAR")
            {
                cString = "O'Rear";
            }
            else if (cString == "OREGAN")
            {
                cString = "O'Regan";
            }
            else if (cString == "OREILLEY")
            {
                cString = "O'Reilley";
            }
            else if (cString == "OREILLY")
            {
                cString = "O'Reilly";
            }
            else if (cString == "ORILEY")
            {
                cString = "O'Riley";
            }
            else if (cString == "ORORKE")
            {
                cString = "O'Rorke";
            }
            else if (cString == "OROURKE")
            {
                cString = "O'Rourke";
            }
            else if (cString == "ORYAN")
            {
                cString = "O'Ryan";
            }
            else if (cString == "OSHAUGHNESSY")
            {
                cString = "O'Shaughnessy";
            }
            else if (cString == "OSHAUGNESSY")
            {
                cString = "O'Shaugnessy";
            }
            else if (cString == "OSHEA")
            {
                cString = "O'Shea";
            }
            else if (cString == "OSHELL")
            {
                cString = "O'Shell";
            }
            else if (cString == "OSULLIVAN")
            {
                cString = "O'Sullivan";
            }
            else if (cString == "OTOOLE")
            {
                cString = "O'Toole";
            }
            else
            {
                // No listed name matched, so the input is restored exactly as it was passed in.
                cString = cHold;
            }
            return cString;
        }
    }
}
