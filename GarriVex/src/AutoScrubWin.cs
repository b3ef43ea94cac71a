/*
 * Finds duplicate master records and merges them in one run started from the window. PBStart walks
 * MASTER twice, first people in DUP order and then companies in ORGNAME order. It compares each
 * record with the records that follow it, using IsDuplicateFull or IsDuplicateCompany, and logs
 * each old/new number pair to IVOLDNEW. Scrub2 then replays that log against every related file;
 * for MASTER it calls MasterComb, which copies the removed record's data into the kept record and
 * into the MASTR2 and MASSUP side rows. The compare methods read the record oIvMaster is
 * positioned on and use the static fields as scratch, overwriting them on every call. XPreShow
 * must run before PBStart, OpenFiles must run before any compare, and the side files are opened
 * only inside Scrub2 for MASTER.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;

/// <summary>
/// The AutoScrubWin WINDOW
/// </summary>
public partial class AutoScrubWin : DupWindow
{
    /// <summary>
    /// Cycle start date. XPreShow fills it from XCycleStart when itemization is on. PBStart passes
    /// it, together with the closing date, to XPTD.
    /// </summary>
    protected XDateSLE oDCCycleStartSLE;
    protected XFixedText oDCCycleStartFx;
    protected XFixedText oDCClosingFx;
    /// <summary>
    /// Its buffer holds the closing date as text. PBStart and XValidFields both turn it back into a
    /// date with CToD.
    /// </summary>
    protected XFixedText oDCFxClosing;
    protected XFixedText oDCFxItemization;
    protected VO.GroupBox oDCItemizationGB;
    protected XPushButton oCCPBStart;
    /// <summary>
    /// Cancel stays enabled during a run, so it can set lAbortWindow through PBCancelAbort.
    /// </summary>
    protected XPushButton oCCPBCancelAbort;
    /// <summary>
    /// HelpText also serves as the status line. During the scan it shows the current record's key
    /// text, during Scrub2 the file being checked, and FINISHED at the end.
    /// </summary>
    protected XHelpText HelpText;
    /// <summary>
    /// Each phase rescales the bar: to the master record count in PBStart, to the log row count in
    /// Scrub2, and to the key count in the second-reference pass.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCProcessedFx;
    protected XFixedText oDCFxProcessed;
    protected XFixedText DupsLabel;
    protected XFixedText DupsText;
    protected VO.FixedText oDCFxDisregard;
    protected VO.FixedText oDCSetupChangeFx;
    protected XFixedText oDCFxInfo;
    /// <summary>
    /// Scan handle. PBStart moves it through MASTER, and both IsDuplicate methods read its current
    /// record as the master side of each compare.
    /// </summary>
    private XUseFile oIvMaster;
    /// <summary>
    /// Side-file handles used by MasterComb. Scrub2 opens them only for MASTER and closes them
    /// again before returning.
    /// </summary>
    private XUseFile oIvMastr2;
    private XUseFile oIvMasSup;
    /// <summary>
    /// Log of old/new number pairs. PBStart empties and fills it; Scrub2 reads it row by row and
    /// seeks in it.
    /// </summary>
    private XUseFile oIvOldNew;
    /// <summary>
    /// OpenFiles sets this flag and XPreShow clears it, so the files are opened once per showing of
    /// the window.
    /// </summary>
    private bool lFilesOpen;
    /// <summary>
    /// Nickname rows with two columns, loaded by PBStart. IsDuplicateFull scans the second column
    /// and tests the first.
    /// </summary>
    private __Array aNickNames;
    /// <summary>
    /// Name lists passed to XGender by IsDuplicateFull. PBStart loads them before the scan.
    /// </summary>
    private string cBoyNames;
    private string cGirlNames;

    /// <summary>
    /// Static scratch values shared by all windows and overwritten by every compare. Their contents
    /// follow the code: WorkLastName and WorkAddressLine hold the master's address lines,
    /// WorkFirstName its middle name, WorkSuffix its birth date, WorkMiddleName its suffix,
    /// WorkCompanyName the joined XGender results, and NameSwapped whether the birth dates agree.
    /// </summary>
    internal static string WorkFirstName = "";
    internal static string WorkLastName = "";
    internal static string WorkAddressLine = "";
    /// <summary>
    /// MatchScore builds up IsDuplicateFull's result. MatchKind is 0 when no nickname row linked
    /// the names, and 1 or 2 depending on which side's name was in the second column.
    /// </summary>
    internal static int MatchScore;
    internal static int MatchKind;
    /// <summary>
    /// FirstMatchIndex and NickIndex are 1-based positions in aNickNames, with 0 meaning not found.
    /// </summary>
    internal static uint FirstMatchIndex;
    internal static uint NickIndex;
    /// <summary>
    /// SepAddr results for the candidate (A in IsDuplicateFull, C in IsDuplicateCompany) and for
    /// the master record (B, D). The first seven entries, indexes 0 to 6, are read.
    /// </summary>
    internal static __Array AddressPartsA;
    internal static __Array AddressPartsB;
    internal static bool MatchFound;
    internal static string WorkMiddleName = "";
    internal static string WorkSuffix = "";
    internal static string WorkCompanyName = "";
    internal static bool NameSwapped;
    internal static string WorkAddress1 = "";
    internal static string WorkAddress2 = "";
    /// <summary>
    /// IsDuplicateCompany sets this to 1 just before its final address test and returns it on a
    /// match.
    /// </summary>
    internal static int DupAction;
    internal static __Array AddressPartsC;
    internal static __Array AddressPartsD;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // nParAct 1 restores the idle state. Any other value, NIL included, sets the running
        // state; PBStart passes 0.
        int nArgs = args != null ? args.Length : 0;
        __Usual nParAct = nArgs >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            // Idle state: all buttons and the help text are enabled, and the progress bar and both
            // counters are hidden.
            oCCPBStart.Enable();
            oCCPBCancelAbort.Enable();
            HelpText.Enable();
            oDCPrintBar.Hide();
            oDCProcessedFx.Hide();
            oDCFxProcessed.Hide();
            DupsLabel.Hide();
            DupsText.Hide();
        }
        else
        {
            // Running state: only Start is disabled, so Cancel remains usable to stop the run.
            oCCPBStart.Disable();
            oDCPrintBar.Show();
            oDCProcessedFx.Show();
            oDCFxProcessed.Show();
            DupsLabel.Show();
            DupsText.Show();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Tests whether the given person matches the current master record. Returns 0 when they
    /// differ, otherwise a score from 1 to 3 (see the end of the method).
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cPrefix", "cFirst", "cMiddle", "cLast", "cSuffix", "cAddress1", "cAddress2", "cCity", "cZip", "cDOB", "cSex", "cSSN" })]
    public virtual __Usual IsDuplicateFull(params __Usual[] args)
    {
        // The arguments are the base record's values, and every check compares them with the
        // record oIvMaster is on. The first check that fails returns 0 at once.
        int nArgs = args != null ? args.Length : 0;
        // cFirst is kept in a NameSource so the second AScan code block reads its current value
        // when it runs, after the name has been split and upper-cased.
        NameSource source = new NameSource();
        source.cFirst = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cMiddle = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cLast = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual cSuffix = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual cAddress1 = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual cAddress2 = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual cZip = nArgs >= 9 ? args[8] : __Usual._NIL;
        __Usual cDOB = nArgs >= 10 ? args[9] : __Usual._NIL;
        __Usual cSex = nArgs >= 11 ? args[10] : __Usual._NIL;
        __Usual cSSN = nArgs >= 12 ? args[11] : __Usual._NIL;
        try
        {
            // The master's first name goes into a NickMatchKey for the same reason; it is filled
            // after MiddleName has run.
            NickMatchKey nickKey = new NickMatchKey();
            nickKey.cFFirst = "";
            // A record with no first and last name on either side can never be matched.
            if (RT.Empty(source.cFirst + cLast) ||
                RT.Empty(oIvMaster.FIELDGET(FieldSymbols._ffirst) + oIvMaster.FIELDGET(FieldSymbols._flast)))
            {
                return 0;
            }
            // The 5 zip characters must match
            if (!RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fzip)) && !RT.Empty(cZip) &&
                Core.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fzip), 1u, 5u) != Core.SubStr3((string)cZip, 1u, 5u))
            {
                // Reached only when both zips are set and their first five characters differ. For
                // example, 12345-6789 against 12345 passes this test.
                return 0;
            }
            // Must be either M or F
            if (Core.Instr((string)(oIvMaster.FIELDGET(FieldSymbols._fsex) + cSex + "*"), "FM*MF*"))
            {
                // The test string is the master sex, the candidate sex and a star. The pair is
                // rejected when that string occurs in FM*MF*, as it does for F against M or M
                // against F.
                return 0;
            }
            // Instr tests whether the left string occurs in the right, so any name containing
            // ANONYMOUS is never merged.
            if (Core.Instr("ANONYMOUS", Core.Upper((string)(source.cFirst + cLast))))
            {
                // The test looks only at the candidate's first and last name joined together.
                return 0;
            }
            // When GLOlDISREGARD is set, differing SSNs do not block a match.
            if (!Helpers.GLOlDISREGARD && !RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fssn)) && !RT.Empty(cSSN) &&
                __Usual.__InexactNotEquals(oIvMaster.FIELDGET(FieldSymbols._fssn), cSSN))
            {
                return 0;
            }

            // Birth dates must agree exactly when both are present. The only exception is a
            // 4-character value that prefix-matches an 8-character one (year against full date).
            if (!RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fdob)) && !RT.Empty(cDOB))
            {
                // Starts false; any of the three agreeing forms below sets it true.
                NameSwapped = false;
                WorkSuffix = Core.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fdob));
                cDOB = Core.RTrim((string)cDOB);
                // Exact agreement after both dates have been trimmed.
                if ((__Usual)WorkSuffix == cDOB)
                {
                    NameSwapped = true;
                }
                // Some four digit ages brought over as a date
                else if (Core.SLen(WorkSuffix) == 8u && Core.SLen((string)cDOB) == 4u && __Usual.__InexactEquals(WorkSuffix, cDOB))
                {
                    // For example, master 19520314 and candidate 1952 agree, because the inexact
                    // compare stops at the end of the shorter right-hand value.
                    NameSwapped = true;
                }
                else if (Core.SLen((string)cDOB) == 8u && Core.SLen(WorkSuffix) == 4u && __Usual.__InexactEquals(cDOB, WorkSuffix))
                {
                    // The reverse case: a candidate full date against a master year.
                    NameSwapped = true;
                }
                if (!NameSwapped)
                {
                    // Reached only when both dates are present and none of the three forms agreed.
                    return 0;
                }
            }

            // Suffixes are compared only when both are present, ignoring case, commas, dots and
            // spaces. For example "Jr." equals "JR".
            if (!RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fsuff)) && !RT.Empty(cSuffix))
            {
                // Commas, dots and spaces are removed from both suffixes, and case is ignored. The
                // master's normalised suffix is kept in WorkMiddleName.
                WorkMiddleName = Core.AllTrim(Core.Upper(RT.StrTran(oIvMaster.FIELDGET(FieldSymbols._fsuff), ",")));
                cSuffix = Core.AllTrim(Core.Upper(RT.StrTran(cSuffix, ",")));
                WorkMiddleName = RT.StrTran(WorkMiddleName, ".");
                WorkMiddleName = RT.StrTran(WorkMiddleName, " ");
                cSuffix = RT.StrTran(cSuffix, ".");
                cSuffix = RT.StrTran(cSuffix, " ");
                if (__Usual.__InexactNotEquals(cSuffix, WorkMiddleName))
                {
                    return 0;
                }
            }

            // MiddleName takes its arguments by reference, so the split first and middle names are
            // read back from the array.
            __Usual[] nameParts = new __Usual[] { (__Usual)source.cFirst, (__Usual)cMiddle };
            MiddleName(nameParts);
            source.cFirst = nameParts[0];
            cMiddle = nameParts[1];

            nickKey.cFFirst = (string)oIvMaster.FIELDGET(FieldSymbols._ffirst);
            WorkFirstName = (string)oIvMaster.FIELDGET(FieldSymbols._fmiddle);
            nameParts = new __Usual[] { (__Usual)nickKey.cFFirst, (__Usual)WorkFirstName };
            // The same split is applied to the master's first and middle names, held in
            // nickKey.cFFirst and WorkFirstName.
            MiddleName(nameParts);
            nickKey.cFFirst = (string)nameParts[0];
            WorkFirstName = (string)nameParts[1];

            // Names and address lines are upper-cased, and dots and then commas are removed before
            // any compare, so J.R. and JR compare equal.
            source.cFirst = RT.StrTran(Core.Upper((string)source.cFirst), ".");
            cMiddle = RT.StrTran(Core.Upper((string)cMiddle), ".");
            cAddress1 = RT.StrTran(Core.Upper((string)cAddress1), ".");
            cAddress2 = RT.StrTran(Core.Upper((string)cAddress2), ".");
            nickKey.cFFirst = RT.StrTran(Core.Upper(nickKey.cFFirst), ".");
            WorkFirstName = RT.StrTran(Core.Upper(WorkFirstName), ".");
            // WorkLastName and WorkAddressLine receive the master's first and second address
            // lines.
            WorkLastName = RT.StrTran(Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._faddr1)), ".");
            WorkAddressLine = RT.StrTran(Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._faddr2)), ".");

            // If no comma at the end, name will be chopped
            source.cFirst = RT.StrTran(source.cFirst, ",");
            cMiddle = RT.StrTran(cMiddle, ",");
            nickKey.cFFirst = RT.StrTran(nickKey.cFFirst, ",");
            WorkFirstName = RT.StrTran(WorkFirstName, ",");
            // Padding every address line to 34 keeps the inexact compares equal-length, so
            // trailing blanks never decide a match.
            cAddress1 = RT.PadR(RT.StrTran(cAddress1, ","), 34, " ");
            cAddress2 = RT.PadR(RT.StrTran(cAddress2, ","), 34, " ");
            WorkLastName = RT.PadR(RT.StrTran(WorkLastName, ","), 34, " ");
            WorkAddressLine = RT.PadR(RT.StrTran(WorkAddressLine, ","), 34, " ");

            // First stage: the plain normalised text on both sides.
            if (__Usual.__InexactNotEquals(WorkLastName, cAddress1) || __Usual.__InexactNotEquals(WorkAddressLine, cAddress2))
            {
                // The plain compare failed, so both sides get XFixAddr and are compared again;
                // only if that still differs are the addresses split and rebuilt.
                cAddress1 = RT.PadR(Core.Upper(Helpers.XFixAddr((string)cAddress1)), 34, " ");
                // Second stage: the XFixAddr output is upper-cased and padded to 34 again before
                // the compare.
                cAddress2 = RT.PadR(Core.Upper(Helpers.XFixAddr((string)cAddress2)), 34, " ");
                WorkLastName = RT.PadR(Core.Upper(Helpers.XFixAddr(WorkLastName)), 34, " ");
                WorkAddressLine = RT.PadR(Core.Upper(Helpers.XFixAddr(WorkAddressLine)), 34, " ");
                if (__Usual.__InexactNotEquals(WorkLastName, cAddress1) || __Usual.__InexactNotEquals(WorkAddressLine, cAddress2))
                {
                    // Third stage: SepAddr splits each side's two lines into parts. XSep2Addr
                    // rebuilds the first six parts into one first line, and the part at index 6
                    // becomes the second line.
                    AddressPartsA = Helpers.SepAddr((string)cAddress1, (string)cAddress2);
                    AddressPartsB = Helpers.SepAddr(WorkLastName, WorkAddressLine);

                    cAddress1 = RT.PadR(Helpers.XSep2Addr(
                        (string)AddressPartsA[0],
                        (string)AddressPartsA[1],
                        (string)AddressPartsA[2],
                        (string)AddressPartsA[3],
                        (string)AddressPartsA[4],
                        (string)AddressPartsA[5],
                        Core.Space(0u)), 34, " ");
                    cAddress2 = AddressPartsA[6];

                    WorkLastName = RT.PadR(Helpers.XSep2Addr(
                        (string)AddressPartsB[0],
                        (string)AddressPartsB[1],
                        (string)AddressPartsB[2],
                        (string)AddressPartsB[3],
                        (string)AddressPartsB[4],
                        (string)AddressPartsB[5],
                        Core.Space(0u)), 34, " ");
                    WorkAddressLine = (string)AddressPartsB[6];
                }
            }

            // MatchScore is set to 1 before the address test and cleared after it passes, so it is
            // 1 only on the address-reject path.
            MatchScore = 1;
            // A differing first address line always rejects. The second line is checked only when
            // the master's first line and the candidate's second line are both non-empty.
            if (__Usual.__InexactNotEquals(WorkLastName, cAddress1) ||
                !RT.Empty(WorkLastName) && !RT.Empty(cAddress2) && __Usual.__InexactNotEquals(WorkAddressLine, cAddress2))
            {
                return 0;
            }
            MatchScore = 0;

            // These are reset before the nickname search so that values from the previous call
            // cannot carry over.
            MatchFound = false;
            FirstMatchIndex = 0u;
            MatchKind = 0;
            // Looks for the master record's first name in column 2 of the nickname table. The
            // while loop below walks consecutive rows that share that column 2 value, so the table
            // is assumed grouped on that column.
            NickIndex = RT.AScan(aNickNames, new __Usual((object)new CodeBlock(new ValueMapper<__Usual, __Usual>(nickKey.MatchesTrimmedFirstKey), " { |x| x[2] == RTrim( cFFirst ) }")));
            // AScan returns a 1-based row number, hence the -1 when indexing rows below. Index 1
            // is the row's second column and index 0 its first.
            if (NickIndex != 0u)
            {
                // Stops at the first row whose second column differs, or past the end of the
                // table. For example, with rows (BOB, ROBERT) and (ROB, ROBERT), master ROBERT and
                // candidate ROB, the walk skips BOB and matches on the second row.
                while (NickIndex <= RT.ALen(aNickNames) &&
                    __Usual.__InexactEquals(aNickNames[(int)NickIndex - 1, 1], Core.RTrim(nickKey.cFFirst)))
                {
                    // The candidate's first name in column 1 gives MatchKind 2: the master's first
                    // name is in column 2 and the candidate's in column 1 of the same row.
                    if (aNickNames[(int)NickIndex - 1, 0] == (__Usual)Core.RTrim((string)source.cFirst))
                    {
                        FirstMatchIndex = NickIndex;
                        MatchKind = 2;
                        // FirstMatchIndex records the hit, and NickIndex is left on that row.
                        break;
                    }
                    NickIndex++;
                }
            }
            else
            {
                // Tried only when the master's first name is not in column 2. The roles are
                // reversed here, and a hit gives MatchKind 1.
                NickIndex = RT.AScan(aNickNames, new __Usual((object)new CodeBlock(new ValueMapper<__Usual, __Usual>(source.MatchesTrimmedFirst), " { |x| x[2] == RTrim( cFirst ) }")));
                // The candidate's name is looked up in the second column and the master's name
                // tested against the first.
                if (NickIndex != 0u)
                {
                    while (NickIndex <= RT.ALen(aNickNames) &&
                        __Usual.__InexactEquals(aNickNames[(int)NickIndex - 1, 1], Core.RTrim((string)source.cFirst)))
                    {
                        if (aNickNames[(int)NickIndex - 1, 0] == (__Usual)Core.RTrim(nickKey.cFFirst))
                        {
                            FirstMatchIndex = NickIndex;
                            MatchKind = 1;
                            break;
                        }
                        NickIndex++;
                    }
                }
            }

            // Passes when the two first names match exactly or by prefix, or through a nickname
            // row. Otherwise MatchScore stays 0 and the pair is not a duplicate.
            if (RT.__StringEquals(nickKey.cFFirst, Core.RTrim((string)source.cFirst)) ||
                __Usual.__InexactEquals(source.cFirst, Core.RTrim(nickKey.cFFirst)) ||
                MatchKind > 0)
            {
                // From here on, WorkFirstName is the master's trimmed middle name and cMiddle the
                // candidate's.
                WorkFirstName = Core.RTrim(WorkFirstName);
                cMiddle = Core.RTrim((string)cMiddle);
                // When both the first and the middle names agree, the score is 1 straight away and
                // the gender checks below are skipped.
                if (__Usual.__InexactEquals(source.cFirst, Core.RTrim(nickKey.cFFirst)) && __Usual.__InexactEquals(cMiddle, WorkFirstName))
                {
                    MatchScore = 1;
                }
                else
                {
                    // A single-letter middle initial on either side matches a middle name with the
                    // same first letter. For example "J" matches "JAMES".
                    if (Core.SLen(WorkFirstName) == 1u && RT.__StringEquals(WorkFirstName, Core.SubStr3((string)cMiddle, 1u, 1u)))
                    {
                        MatchScore = 1;
                    }
                    else if (Core.SLen((string)cMiddle) == 1u && __Usual.__InexactEquals(cMiddle, Core.SubStr3(WorkFirstName, 1u, 1u)))
                    {
                        MatchScore = 1;
                    }
                    else if (RT.Empty(cMiddle) || RT.Empty(WorkFirstName))
                    {
                        // A blank middle name on either side also counts as agreement.
                        MatchScore = 1;
                    }

                    // Three gender checks in turn: first name against first name, then the
                    // candidate's first against the master's middle, then the master's first
                    // against the candidate's middle. Any pair judged M and F clears the score.
                    if (MatchScore == 1)
                    {
                        // XGender results are concatenated; if both an M and an F appear, the
                        // names are judged to be of opposite sex and the match is dropped.
                        WorkCompanyName = Helpers.XGender((string)source.cFirst, cBoyNames, cGirlNames) +
                            Helpers.XGender(nickKey.cFFirst, cBoyNames, cGirlNames);
                        if (Core.Instr("M", WorkCompanyName) && Core.Instr("F", WorkCompanyName))
                        {
                            MatchScore = 0;
                        }
                        else
                        {
                            // Try middle opposite original first
                            WorkCompanyName = Helpers.XGender((string)source.cFirst, cBoyNames, cGirlNames) +
                                Helpers.XGender(WorkFirstName, cBoyNames, cGirlNames);
                            if (Core.Instr("M", WorkCompanyName) && Core.Instr("F", WorkCompanyName))
                            {
                                MatchScore = 0;
                            }
                            else
                            {
                                WorkCompanyName = Helpers.XGender(nickKey.cFFirst, cBoyNames, cGirlNames) +
                                    Helpers.XGender((string)cMiddle, cBoyNames, cGirlNames);
                                if (Core.Instr("M", WorkCompanyName) && Core.Instr("F", WorkCompanyName))
                                {
                                    MatchScore = 0;
                                }
                            }
                        }
                    }
                }
            }

            // Only a score of 1 gets MatchKind added. A score of 0 stays 0 even when a nickname
            // row was found.
            if (MatchScore == 1)
            {
                // Result: 0 means no duplicate, 1 a direct name match, 2 or 3 a nickname match.
                // MasterComb uses 2 and 3 to decide how first name and greeting are merged.
                MatchScore = checked(MatchScore + MatchKind);
            }
            return MatchScore;
        }
        finally
        {
            // The finally block runs on every return, including the early ones. It writes the
            // normalised first, middle, suffix, address and birth-date values back into args for a
            // caller that reads the array afterwards.
            if (nArgs >= 2) args[1] = source.cFirst;
            if (nArgs >= 3) args[2] = cMiddle;
            if (nArgs >= 5) args[4] = cSuffix;
            if (nArgs >= 6) args[5] = cAddress1;
            if (nArgs >= 7) args[6] = cAddress2;
            if (nArgs >= 10) args[9] = cDOB;
        }
    }

    /// <summary>
    /// Company version of the duplicate test: zip, ANONYMOUS and SSN guards, then the same address
    /// normalisation as IsDuplicateFull. Returns 1 for a match, 0 otherwise.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCompany", "cAddress1", "cAddress2", "cCity", "cZip", "cSSN" })]
    public virtual __Usual IsDuplicateCompany(params __Usual[] args)
    {
        // Same contract as IsDuplicateFull: the arguments are the base record, and the master side
        // is oIvMaster's current record. Company names are compared only by PBStart's grouping;
        // here cCompany feeds only the ANONYMOUS test.
        int nArgs = args != null ? args.Length : 0;
        __Usual cCompany = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cAddress1 = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cAddress2 = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cZip = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual cSSN = nArgs >= 6 ? args[5] : __Usual._NIL;
        try
        {
            if (!RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fzip)) && !RT.Empty(cZip) &&
                Core.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fzip), 1u, 5u) != Core.SubStr3((string)cZip, 1u, 5u))
            {
                // The zip rule is the same as in IsDuplicateFull: the first five characters are
                // compared only when both zips are set.
                return 0;
            }
            if (Core.Instr("ANONYMOUS", Core.Upper((string)cCompany)))
            {
                return 0;
            }
            if (!Helpers.GLOlDISREGARD && !RT.Empty(oIvMaster.FIELDGET(FieldSymbols._fssn)) && !RT.Empty(cSSN) &&
                __Usual.__InexactNotEquals(oIvMaster.FIELDGET(FieldSymbols._fssn), cSSN))
            {
                return 0;
            }

            // This method uses WorkAddress1, WorkAddress2 and AddressPartsC and D, which are
            // separate from IsDuplicateFull's fields but are the same kind of static scratch.
            cAddress1 = RT.StrTran(Core.Upper((string)cAddress1), ".");
            cAddress2 = RT.StrTran(Core.Upper((string)cAddress2), ".");
            WorkAddress1 = RT.StrTran(Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._faddr1)), ".");
            WorkAddress2 = RT.StrTran(Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._faddr2)), ".");
            cAddress1 = RT.PadR(RT.StrTran(cAddress1, ","), 34, " ");
            cAddress2 = RT.PadR(RT.StrTran(cAddress2, ","), 34, " ");
            WorkAddress1 = RT.PadR(RT.StrTran(WorkAddress1, ","), 34, " ");
            WorkAddress2 = RT.PadR(RT.StrTran(WorkAddress2, ","), 34, " ");

            // The same three stages as in IsDuplicateFull: plain text, then XFixAddr, then SepAddr
            // with XSep2Addr.
            if (__Usual.__InexactNotEquals(WorkAddress1, cAddress1) || __Usual.__InexactNotEquals(WorkAddress2, cAddress2))
            {
                cAddress1 = RT.PadR(Core.Upper(Helpers.XFixAddr((string)cAddress1)), 34, " ");
                cAddress2 = RT.PadR(Core.Upper(Helpers.XFixAddr((string)cAddress2)), 34, " ");
                WorkAddress1 = RT.PadR(Core.Upper(Helpers.XFixAddr(WorkAddress1)), 34, " ");
                WorkAddress2 = RT.PadR(Core.Upper(Helpers.XFixAddr(WorkAddress2)), 34, " ");
                if (__Usual.__InexactNotEquals(WorkAddress1, cAddress1) || __Usual.__InexactNotEquals(WorkAddress2, cAddress2))
                {
                    AddressPartsC = Helpers.SepAddr((string)cAddress1, (string)cAddress2);
                    AddressPartsD = Helpers.SepAddr(WorkAddress1, WorkAddress2);

                    cAddress1 = RT.PadR(Helpers.XSep2Addr(
                        (string)AddressPartsC[0],
                        (string)AddressPartsC[1],
                        (string)AddressPartsC[2],
                        (string)AddressPartsC[3],
                        (string)AddressPartsC[4],
                        (string)AddressPartsC[5],
                        Core.Space(0u)), 34, " ");
                    cAddress2 = AddressPartsC[6];

                    WorkAddress1 = RT.PadR(Helpers.XSep2Addr(
                        (string)AddressPartsD[0],
                        (string)AddressPartsD[1],
                        (string)AddressPartsD[2],
                        (string)AddressPartsD[3],
                        (string)AddressPartsD[4],
                        (string)AddressPartsD[5],
                        Core.Space(0u)), 34, " ");
                    WorkAddress2 = (string)AddressPartsD[6];
                }
            }

            // Company matches always return 1, so MasterComb changes no first name or greeting for
            // them.
            DupAction = 1;
            if (__Usual.__InexactNotEquals(WorkAddress1, cAddress1) ||
                !RT.Empty(WorkAddress1) && !RT.Empty(cAddress2) && __Usual.__InexactNotEquals(WorkAddress2, cAddress2))
            {
                // As in IsDuplicateFull, the second line is tested only when the master's first
                // line and the candidate's second line are both non-empty.
                return 0;
            }
            return DupAction;
        }
        finally
        {
            // Only the two address arguments are written back.
            if (nArgs >= 2) args[1] = cAddress1;
            if (nArgs >= 3) args[2] = cAddress2;
        }
    }

    /// <summary>
    /// Merges the old record (nOldAno) into the new one (nNewAno). The old record is read, then
    /// deleted, and its values fill only the blanks of the new record. MASTR2 and MASSUP rows are
    /// moved or merged the same way. Returns false if either record cannot be found.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oServer", "nOldAno", "nNewAno", "nMatched" })]
    public virtual __Usual MasterComb(params __Usual[] args)
    {
        // oServer is the MASTER work area, reached through late-bound Send calls. oIvMastr2 and
        // oIvMasSup must already be open in their FILE order, which Scrub2 arranges. nMatched is
        // the score logged by PBStart.
        int nArgs = args != null ? args.Length : 0;
        __Usual oServer = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual nOldAno = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual nNewAno = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual nMatched = nArgs >= 4 ? args[3] : __Usual._NIL;

        // Local helpers that send every field access to oServer's current record, which moves
        // between the old and the new record below.
        __Usual FieldGet(__Usual nField) => RT.Send(oServer, "FIELDGET", nField);
        void FieldPut(__Usual nField, __Usual uValue) => RT.Send(oServer, "FIELDPUT", nField, uValue);

        // The two seeks confirm that both records exist before anything is changed. The second one
        // leaves oServer on the old record for the reads that follow.
        if (!(bool)RT.Send(oServer, "Seek", nNewAno, false, false))
        {
            return false;
        }
        if (!(bool)RT.Send(oServer, "Seek", nOldAno, false, false))
        {
            return false;
        }
        string cPref = (string)FieldGet(FieldSymbols._fpref);
        string cFirst = (string)FieldGet(FieldSymbols._ffirst);
        string cMiddle = (string)FieldGet(FieldSymbols._fmiddle);
        string cSuff = (string)FieldGet(FieldSymbols._fsuff);
        string cSpouse = (string)FieldGet(FieldSymbols._fspouse);
        string cAddr1 = (string)FieldGet(FieldSymbols._faddr1);
        string cAddr2 = (string)FieldGet(FieldSymbols._faddr2);
        string cCity = (string)FieldGet(FieldSymbols._fcity);
        string cState = (string)FieldGet(FieldSymbols._fstate);
        string cZip = (string)FieldGet(FieldSymbols._fzip);
        string cSex = (string)FieldGet(FieldSymbols._fsex);
        string cOptions = (string)FieldGet(FieldSymbols._foptions);
        string cParty = (string)FieldGet(FieldSymbols._fparty);
        string cPctCode = (string)FieldGet(FieldSymbols._fpctcode);
        string cCounty = (string)FieldGet(FieldSymbols._fcounty);
        string cMuntwp = (string)FieldGet(FieldSymbols._fmuntwp);
        string cWard = (string)FieldGet(FieldSymbols._fward);
        string cPct = (string)FieldGet(FieldSymbols._fpct);
        string cTract = (string)FieldGet(FieldSymbols._ftract);
        string cBlock = (string)FieldGet(FieldSymbols._fblock);
        ushort nCong = (ushort)FieldGet(FieldSymbols._fcong);
        ushort nSenate = (ushort)FieldGet(FieldSymbols._fsenate);
        ushort nHouse = (ushort)FieldGet(FieldSymbols._fhouse);
        string cDOB = (string)FieldGet(FieldSymbols._fdob);
        string cSsn = (string)FieldGet(FieldSymbols._fssn);
        string cIdInfo = (string)FieldGet(FieldSymbols._fidinfo);
        string cStid = (string)FieldGet(FieldSymbols._fstid);
        string cVotes = (string)FieldGet(FieldSymbols._fvotes);
        string cPoll = (string)FieldGet(FieldSymbols._fpoll);
        __Date dRegDate = (__Date)FieldGet(FieldSymbols._fregdate);
        __Date dEDate = (__Date)FieldGet(FieldSymbols._fedate);
        __Usual uUdef1 = FieldGet(FieldSymbols._fudef1);
        __Usual uUdef2 = FieldGet(FieldSymbols._fudef2);
        __Usual uUdef3 = FieldGet(FieldSymbols._fudef3);
        __Usual uUdef4 = FieldGet(FieldSymbols._fudef4);
        __Usual uUdef5 = FieldGet(FieldSymbols._fudef5);
        string cOcc = (string)FieldGet(FieldSymbols._focc);
        string cOccu = (string)FieldGet(FieldSymbols._foccu);
        string cCompany = (string)FieldGet(FieldSymbols._fcompany);
        string cTitle = (string)FieldGet(FieldSymbols._ftitle);
        string cT1Desc = (string)FieldGet(FieldSymbols._ft1desc);
        string cT1 = (string)FieldGet(FieldSymbols._ft1);
        string cT1Ext = (string)FieldGet(FieldSymbols._ft1ext);
        string cT2Desc = (string)FieldGet(FieldSymbols._ft2desc);
        string cT2 = (string)FieldGet(FieldSymbols._ft2);
        string cT2Ext = (string)FieldGet(FieldSymbols._ft2ext);
        string cT3Desc = (string)FieldGet(FieldSymbols._ft3desc);
        string cT3 = (string)FieldGet(FieldSymbols._ft3);
        string cT3Ext = (string)FieldGet(FieldSymbols._ft3ext);
        string cCell = (string)FieldGet(FieldSymbols._fcell);
        string cCarrier = (string)FieldGet(FieldSymbols._fcarrier);
        string cFax = (string)FieldGet(FieldSymbols._ffax);
        // Only the e-mail is trimmed, so the later case-insensitive compare and any MASTR2 value
        // carry no padding.
        string cEmail = Core.AllTrim((string)FieldGet(FieldSymbols._femail));
        // The old record is deleted before the new one is positioned; its values survive only in
        // these locals.
        RT.Send(oServer, "DELETE");
        RT.Send(oServer, "xReplDT");

        // Whether the new number already has side rows is checked before the old rows are
        // renumbered; otherwise the renumbered row would be found by mistake.
        bool lNewSupFound = (bool)oIvMasSup.Seek(nNewAno, false, false);
        bool lNewMastr2Found = (bool)oIvMastr2.Seek(nNewAno, false, false);
        __Usual uTitle2, uAddr1_2, uAddr2_2, uCity2, uState2, uZip2, uEmail2;
        // The secondary values start empty. They are filled only when both numbers have MASTR2
        // rows, or by the main e-mail step further down.
        uTitle2 = uAddr1_2 = uAddr2_2 = uCity2 = uState2 = uZip2 = uEmail2 = Core.Space(0u);
        if ((bool)oIvMastr2.Seek(nOldAno, false, false))
        {
            // With no side row for the new number, the old row is renumbered. When both exist, its
            // values are kept and merged below.
            if (!lNewMastr2Found)
            {
                // Renumbering moves the whole old row to the kept number, so nothing is left to
                // merge from it.
                oIvMastr2.FIELDPUT(FieldSymbols._fano, nNewAno);
                oIvMastr2.XReplDT();
            }
            else
            {
                // Only title, address parts and e-mail are taken from the old MASTR2 row.
                uTitle2 = oIvMastr2.FIELDGET(FieldSymbols._ftitle);
                uAddr1_2 = oIvMastr2.FIELDGET(FieldSymbols._faddr1);
                uAddr2_2 = oIvMastr2.FIELDGET(FieldSymbols._faddr2);
                uCity2 = oIvMastr2.FIELDGET(FieldSymbols._fcity);
                uState2 = oIvMastr2.FIELDGET(FieldSymbols._fstate);
                uZip2 = oIvMastr2.FIELDGET(FieldSymbols._fzip);
                // A blank main e-mail takes the old side-file address. Otherwise that address is
                // kept as a secondary e-mail.
                if (RT.Empty(cEmail))
                {
                    cEmail = Core.AllTrim((string)oIvMastr2.FIELDGET(FieldSymbols._femail));
                }
                else
                {
                    uEmail2 = Core.AllTrim((string)oIvMastr2.FIELDGET(FieldSymbols._femail));
                }
            }
        }
        // Candidate info and warning text from MASSUP follow the same rule: renumber when the new
        // number has no row, otherwise keep the texts for merging.
        string cCandInfo = Core.Space(0u);
        string cOpWarn = cCandInfo;
        if ((bool)oIvMasSup.Seek(nOldAno, false, false))
        {
            if (!lNewSupFound)
            {
                oIvMasSup.FIELDPUT(FieldSymbols._fano, nNewAno);
                oIvMasSup.XReplDT();
            }
            else
            {
                cCandInfo = (string)oIvMasSup.FIELDGET(FieldSymbols._fcandinfo);
                cOpWarn = (string)oIvMasSup.FIELDGET(FieldSymbols._fopwarn);
            }
        }

        // Positions oServer on the kept record again; returns false if it is no longer found.
        if (!(bool)RT.Send(oServer, "Seek", nNewAno, false, false))
        {
            return false;
        }
        // The kept record's fq value is copied into any side row appended below.
        string cAction = (string)FieldGet(FieldSymbols._fq);
        // All five phone fields of the kept record are joined into one string. An old number
        // counts as present when it occurs anywhere in that string.
        string cNewPhones = (string)(FieldGet(FieldSymbols._ft1) + FieldGet(FieldSymbols._ft2) +
            FieldGet(FieldSymbols._ft3) + FieldGet(FieldSymbols._fcell) + FieldGet(FieldSymbols._ffax));

        // Phones missing from the new record are stored through XSaveAPhone. An empty number also
        // passes this test, because Instr of an empty string is not relied on here.
        if (!Core.Instr(cT1, cNewPhones) || RT.Empty(cT1))
        {
            Helpers.XSaveAPhone((XUseFile)__Usual.ToObject(oServer), cT1Desc, cT1, cT1Ext);
        }
        if (!Core.Instr(cT2, cNewPhones) || RT.Empty(cT2))
        {
            Helpers.XSaveAPhone((XUseFile)__Usual.ToObject(oServer), cT2Desc, cT2, cT2Ext);
        }
        if (!Core.Instr(cT3, cNewPhones) || RT.Empty(cT3))
        {
            Helpers.XSaveAPhone((XUseFile)__Usual.ToObject(oServer), cT3Desc, cT3, cT3Ext);
        }
        if (!Core.Instr(cCell, cNewPhones) || RT.Empty(cCell))
        {
            // An old cell number fills an empty cell field together with its carrier. Otherwise it
            // is saved as an extra phone, with the carrier as its description and Cell as its
            // extension.
            if (RT.Empty(FieldGet(FieldSymbols._fcell)))
            {
                FieldPut(FieldSymbols._fcell, cCell);
                FieldPut(FieldSymbols._fcarrier, cCarrier);
            }
            else
            {
                Helpers.XSaveAPhone((XUseFile)__Usual.ToObject(oServer), cCarrier, cCell, "Cell");
            }
        }
        if (!Core.Instr(cFax, cNewPhones) || RT.Empty(cFax))
        {
            // The old fax fills an empty fax field, or is saved as an extra phone described as
            // Fax.
            if (RT.Empty(FieldGet(FieldSymbols._ffax)))
            {
                FieldPut(FieldSymbols._ffax, cFax);
            }
            else
            {
                Helpers.XSaveAPhone((XUseFile)__Usual.ToObject(oServer), "Fax", cFax, Core.Space(0u));
            }
        }
        // From here on, an old value fills a field only when the kept field is empty and the old
        // value is not. The exceptions are the first name for score 2, the longer birth date, and
        // the earlier of the two edate values.
        if (RT.Empty(FieldGet(FieldSymbols._fpref)) && !RT.Empty(cPref))
        {
            FieldPut(FieldSymbols._fpref, cPref);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fmiddle)) && !RT.Empty(cMiddle))
        {
            FieldPut(FieldSymbols._fmiddle, cMiddle);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fsuff)) && !RT.Empty(cSuff))
        {
            FieldPut(FieldSymbols._fsuff, cSuff);
        }

        // Score 2 means the old record held the fuller name in column 1. Its first name replaces
        // the new one, and its spouse fills an empty greeting.
        if (__Usual.__InexactEquals(nMatched, 2))
        {
            // For score 2 the kept first name is overwritten whatever it holds.
            FieldPut(FieldSymbols._ffirst, cFirst);
            if (RT.Empty(FieldGet(FieldSymbols._fgreeting)) && !RT.Empty(cSpouse))
            {
                FieldPut(FieldSymbols._fgreeting, cSpouse);
            }
        }
        else if (__Usual.__InexactEquals(nMatched, 3))
        {
            // Score 3 keeps the new first name but puts the old first name into an empty greeting.
            if (RT.Empty(FieldGet(FieldSymbols._fgreeting)))
            {
                // For score 3 the greeting receives the old first name, not the spouse.
                FieldPut(FieldSymbols._fgreeting, cFirst);
            }
        }

        // Address, precinct, tract and district fields are copied as groups and only when the
        // whole group is empty, so parts from two records are never mixed.
        if (RT.Empty(FieldGet(FieldSymbols._faddr1) + FieldGet(FieldSymbols._faddr2)) &&
            !RT.Empty(cAddr1 + cAddr2 + cCity + cState + cZip))
        {
            // City, state and zip move along with the address lines even when the kept record has
            // its own city or zip, because the test looks only at the two address lines.
            FieldPut(FieldSymbols._faddr1, cAddr1);
            FieldPut(FieldSymbols._faddr2, cAddr2);
            FieldPut(FieldSymbols._fcity, cCity);
            FieldPut(FieldSymbols._fstate, cState);
            FieldPut(FieldSymbols._fzip, cZip);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fcompany)) && !RT.Empty(cCompany))
        {
            FieldPut(FieldSymbols._fcompany, cCompany);
        }
        if (RT.Empty(FieldGet(FieldSymbols._ftitle)) && !RT.Empty(cTitle))
        {
            FieldPut(FieldSymbols._ftitle, cTitle);
        }
        if (RT.Empty(FieldGet(FieldSymbols._foccu)) && !RT.Empty(cOccu))
        {
            // Occupation code and text move as a pair, decided on the text field alone.
            FieldPut(FieldSymbols._focc, cOcc);
            FieldPut(FieldSymbols._foccu, cOccu);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fdob)) && !RT.Empty(cDOB))
        {
            FieldPut(FieldSymbols._fdob, cDOB);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fsex)) && !RT.Empty(cSex))
        {
            FieldPut(FieldSymbols._fsex, cSex);
        }
        if (RT.Empty(FieldGet(FieldSymbols._foptions)) && !RT.Empty(cOptions))
        {
            FieldPut(FieldSymbols._foptions, cOptions);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fparty)) && !RT.Empty(cParty))
        {
            FieldPut(FieldSymbols._fparty, cParty);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fcounty)) && !RT.Empty(cCounty))
        {
            FieldPut(FieldSymbols._fcounty, cCounty);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fpctcode) + FieldGet(FieldSymbols._fmuntwp) +
                FieldGet(FieldSymbols._fward) + FieldGet(FieldSymbols._fpct)) &&
            !RT.Empty(cPctCode + cMuntwp + cWard + cPct))
        {
            FieldPut(FieldSymbols._fpctcode, cPctCode);
            FieldPut(FieldSymbols._fmuntwp, cMuntwp);
            FieldPut(FieldSymbols._fward, cWard);
            FieldPut(FieldSymbols._fpct, cPct);
        }
        if (RT.Empty(FieldGet(FieldSymbols._ftract) + FieldGet(FieldSymbols._fblock)) &&
            !RT.Empty(cTract + cBlock))
        {
            FieldPut(FieldSymbols._ftract, cTract);
            FieldPut(FieldSymbols._fblock, cBlock);
        }
        if (__Usual.__InexactEquals(FieldGet(FieldSymbols._fcong) + FieldGet(FieldSymbols._fsenate) + FieldGet(FieldSymbols._fhouse), 0) &&
            nCong + nSenate + nHouse != 0)
        {
            // District numbers move as a set only when the three kept values sum to zero. For
            // example, kept 0, 0, 0 and old 3, 12, 45 copies all three, while kept 0, 0, 7 copies
            // none.
            FieldPut(FieldSymbols._fcong, nCong);
            FieldPut(FieldSymbols._fsenate, nSenate);
            FieldPut(FieldSymbols._fhouse, nHouse);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fssn)) && !RT.Empty(cSsn))
        {
            FieldPut(FieldSymbols._fssn, cSsn);
        }
        // A longer birth date wins. For example an 8-character full date replaces a 4-character
        // year.
        if (Core.SLen(Core.RTrim((string)FieldGet(FieldSymbols._fdob))) < Core.SLen(Core.RTrim(cDOB)))
        {
            // This also replaces a kept 4-character year with an old 8-character date. An empty
            // kept date was already filled above.
            FieldPut(FieldSymbols._fdob, cDOB);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fidinfo)) && !RT.Empty(cIdInfo))
        {
            FieldPut(FieldSymbols._fidinfo, cIdInfo);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fstid)) && !RT.Empty(cStid))
        {
            FieldPut(FieldSymbols._fstid, cStid);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fvotes)) && !RT.Empty(cVotes))
        {
            FieldPut(FieldSymbols._fvotes, cVotes);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fpoll)) && !RT.Empty(cPoll))
        {
            FieldPut(FieldSymbols._fpoll, cPoll);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fregdate)) && !RT.Empty(dRegDate))
        {
            FieldPut(FieldSymbols._fregdate, dRegDate);
        }
        // The earlier of the two non-empty dates is kept.
        if (!RT.Empty(dEDate) &&
            (RT.Empty(FieldGet(FieldSymbols._fedate)) || dEDate < (__Date)FieldGet(FieldSymbols._fedate)))
        {
            FieldPut(FieldSymbols._fedate, dEDate);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fudef1)) && !RT.Empty(uUdef1))
        {
            FieldPut(FieldSymbols._fudef1, uUdef1);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fudef2)) && !RT.Empty(uUdef2))
        {
            FieldPut(FieldSymbols._fudef2, uUdef2);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fudef3)) && !RT.Empty(uUdef3))
        {
            FieldPut(FieldSymbols._fudef3, uUdef3);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fudef4)) && !RT.Empty(uUdef4))
        {
            FieldPut(FieldSymbols._fudef4, uUdef4);
        }
        if (RT.Empty(FieldGet(FieldSymbols._fudef5)) && !RT.Empty(uUdef5))
        {
            FieldPut(FieldSymbols._fudef5, uUdef5);
        }
        // If the kept record already has a different address (case ignored), the old one goes to
        // uEmail2 for MASTR2. An equal address is dropped.
        if (!RT.Empty(cEmail))
        {
            if (RT.Empty(FieldGet(FieldSymbols._femail)))
            {
                FieldPut(FieldSymbols._femail, cEmail);
            }
            else if (Core.Upper((string)FieldGet(FieldSymbols._femail)) != Core.Upper(cEmail))
            {
                uEmail2 = cEmail;
                cEmail = Core.Space(0u);
            }
        }

        // MASSUP is touched only when there is candidate info or a warning to carry.
        if (!RT.Empty(cCandInfo + cOpWarn))
        {
            if (!lNewSupFound)
            {
                oIvMasSup.NoLockAppend();
                oIvMasSup.FIELDPUT(FieldSymbols._fano, nNewAno);
                oIvMasSup.FIELDPUT(FieldSymbols._fq, cAction);
                oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, cCandInfo);
                oIvMasSup.FIELDPUT(FieldSymbols._fopwarn, cOpWarn);
                oIvMasSup.XReplDT();
            }
            else
            {
                // Positions MASSUP on the kept row again, since the old row was the last one read.
                oIvMasSup.Seek(nNewAno, false, false);
                if (RT.Empty(oIvMasSup.FIELDGET(FieldSymbols._fcandinfo)) && !RT.Empty(cCandInfo))
                {
                    oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, cCandInfo);
                    oIvMasSup.XReplDT();
                }
                if (RT.Empty(oIvMasSup.FIELDGET(FieldSymbols._fopwarn)) && !RT.Empty(cOpWarn))
                {
                    oIvMasSup.FIELDPUT(FieldSymbols._fopwarn, cOpWarn);
                    oIvMasSup.XReplDT();
                }
            }
        }

        // The pending secondary values (title, address, e-mail) are appended as a new MASTR2 row,
        // or merged only into the blank fields of the existing one.
        if (!RT.Empty(uTitle2 + uAddr1_2 + uAddr2_2 + uCity2 + uState2 + uZip2 + uEmail2))
        {
            // When the kept number had no MASTR2 row at the start, the title and address values
            // are still blank. This appended row then carries the old main e-mail set above.
            if (!lNewMastr2Found)
            {
                oIvMastr2.NoLockAppend();
                oIvMastr2.FIELDPUT(FieldSymbols._fano, nNewAno);
                oIvMastr2.FIELDPUT(FieldSymbols._ftitle, uTitle2);
                oIvMastr2.FIELDPUT(FieldSymbols._faddr1, uAddr1_2);
                oIvMastr2.FIELDPUT(FieldSymbols._faddr2, uAddr2_2);
                oIvMastr2.FIELDPUT(FieldSymbols._fcity, uCity2);
                oIvMastr2.FIELDPUT(FieldSymbols._fstate, uState2);
                oIvMastr2.FIELDPUT(FieldSymbols._fzip, uZip2);
                oIvMastr2.FIELDPUT(FieldSymbols._femail, uEmail2);
                oIvMastr2.FIELDPUT(FieldSymbols._fq, cAction);
                oIvMastr2.XReplDT();
            }
            else
            {
                // Positions MASTR2 on the kept row before its blanks are filled.
                oIvMastr2.Seek(nNewAno, false, false);
                if (RT.Empty(oIvMastr2.FIELDGET(FieldSymbols._ftitle)) && !RT.Empty(uTitle2))
                {
                    oIvMastr2.FIELDPUT(FieldSymbols._ftitle, uTitle2);
                    oIvMastr2.XReplDT();
                }
                // Address parts again move as a group, decided on the kept row's address lines,
                // city and zip.
                if (RT.Empty(oIvMastr2.FIELDGET(FieldSymbols._faddr1) + oIvMastr2.FIELDGET(FieldSymbols._faddr2) +
                        oIvMastr2.FIELDGET(FieldSymbols._fcity) + oIvMastr2.FIELDGET(FieldSymbols._fzip)) &&
                    !RT.Empty(uAddr1_2 + uAddr2_2 + uCity2 + uState2 + uZip2))
                {
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr1, uAddr1_2);
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr2, uAddr2_2);
                    oIvMastr2.FIELDPUT(FieldSymbols._fcity, uCity2);
                    oIvMastr2.FIELDPUT(FieldSymbols._fstate, uState2);
                    oIvMastr2.FIELDPUT(FieldSymbols._fzip, uZip2);
                    oIvMastr2.XReplDT();
                }
                if (RT.Empty(oIvMastr2.FIELDGET(FieldSymbols._femail)) && !RT.Empty(uEmail2))
                {
                    oIvMastr2.FIELDPUT(FieldSymbols._femail, uEmail2);
                    oIvMastr2.XReplDT();
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Splits a first name holding two words into first and middle when no middle name is given.
    /// For example "MARY ANN" becomes first "MARY " and middle "ANN". Both are padded back to their
    /// original lengths.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cFirst", "cMiddle" })]
    public virtual __Usual MiddleName(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cFirst = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cMiddle = nArgs >= 2 ? args[1] : __Usual._NIL;
        try
        {
            // Both lengths are taken before any change, so the results can be padded back to the
            // same widths and fixed-width fields keep their size.
            uint nLen1 = Core.SLen((string)cFirst);
            uint nLen2 = Core.SLen((string)cMiddle);
            // Only a blank middle name leads to a split; a given middle name leaves both values
            // unchanged.
            if (RT.Empty(cMiddle))
            {
                uint nSpace = Core.At(" ", Core.RTrim((string)cFirst));
                // A space at position 1, or no space at all, leads to a dot search instead. For
                // example, J.ROBERT has no space but a dot at 2, so the first name becomes J. and
                // the middle name ROBERT.
                if (nSpace <= 1u)
                {
                    nSpace = Core.At(".", Core.RTrim((string)cFirst));
                }
                // A separator at position 1, or none at all, leaves the name unchanged.
                if (nSpace > 1u && nSpace < nLen1)
                {
                    // SubStr3 keeps the separator with the first part, so the trailing space or
                    // dot stays in cFirst. A separator in the last position is not split.
                    cMiddle = RT.PadR(Core.LTrim(Core.SubStr2((string)cFirst, checked(nSpace + 1u))), nLen2, " ");
                    cFirst = RT.PadR(Core.SubStr3((string)cFirst, 1u, nSpace), nLen1, " ");
                }
            }
            return __Usual._NIL;
        }
        finally
        {
            // Written back in finally so that callers such as IsDuplicateFull can read the split
            // values from their array.
            if (nArgs >= 1) args[0] = cFirst;
            if (nArgs >= 2) args[1] = cMiddle;
        }
    }

    /// <summary>
    /// Opens MASTER with the DUP order, rebuilding the index when that order is missing or the user
    /// asks to. The global master handle is closed first and reopened after the rebuild, so both
    /// handles see the new index.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenFiles(params __Usual[] args)
    {
        // Later calls do nothing until XPreShow clears lFilesOpen.
        if (!lFilesOpen)
        {
            oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
            oIvMaster.SetOrder("NAME");
            Helpers.GLOoIVMASTER.Close();
            // A missing DUP order forces the rebuild without asking. The question is shown only
            // when the order exists.
            if (__Usual.__InexactEquals(oIvMaster.XOrderNo("DUP"), 0) ||
                Helpers.YesNoBox("Do you wish to reindex the master file? (recommended)", "Reindex master file?"))
            {
                oIvMaster.Close();
                Helpers.XCdxfile("MASTER", 3);
                oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
            }
            // The global handle is reopened in every case, after any rebuild.
            Helpers.GLOoIVMASTER = new XUseFile("MASTER", "MASTER", true, false, 7);
            // IVOLDNEW is opened here and emptied by PBStart before the people pass.
            oIvOldNew = new XUseFile("IVOLDNEW", "", true, false, 7);
            lFilesOpen = true;
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PBCancelAbort(params __Usual[] args)
    {
        // lStartPrn is true only while PBStart runs. During that time a click only sets
        // lAbortWindow, which the loops read after each DoEvents.
        if (lStartPrn)
        {
            lAbortWindow = true;
        }
        else
        {
            // This turns off custom close-out
            lConfirmWindowExit = false;
            lConfirmChildClose = true;
            XW_CloseWindowMessage();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// First pass compares people by DUP order and last name; second pass compares companies by
    /// ORGNAME order. Neighbouring records in the same group (zip5 or e-mail) are tested, and each
    /// duplicate is logged to IVOLDNEW. Afterwards every related file is renumbered from that log.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] args)
    {
        // Counts the pairs logged across both passes, for the DupsText display.
        uint nDupCount = 0u;
        // Dates are checked first; if the check fails, nothing is opened or changed.
        if (!(bool)XValidFields())
        {
            return false;
        }
        __Date dCycleStart = (__Date)oDCCycleStartSLE.Buffer;
        __Date dClosing = RT.CToD((string)oDCFxClosing.Buffer);
        // The number limit is taken from the first 8 characters of fsetboard and used in the pair
        // test below.
        uint nBoardLimit = (uint)RT.Val(Core.SubStr3((string)Helpers.GLOoIVSETSYS.FIELDGET(FieldSymbols._fsetboard), 1u, 8u));
        // These lookup lists must be loaded before any IsDuplicateFull call.
        aNickNames = Helpers.XNickName(2);
        cBoyNames = Helpers.XBoyNames();
        cGirlNames = Helpers.XGirlNames();
        // ROPN and EOPN, in FILE order, are opened only for XPTD and are closed after the scan.
        XUseFile oRopn = new XUseFile("ROPN", "ROPN", true, false, 7);
        oRopn.SetOrder("FILE");
        XUseFile oEopn = new XUseFile("EOPN", "EOPN", true, false, 7);
        oEopn.SetOrder("FILE");
        EnableDisableControls(0);
        OpenFiles();

        oDCPrintBar.UnitSize = 1;
        // The bar is scaled to the master's record count; the second pass keeps counting, so it
        // may run past the range.
        oDCPrintBar.Range32 = new __Usual((object)new VO.Range(1, oIvMaster.RecCount));
        oDCPrintBar.Position = 1;
        // Starts at 1 and grows by one with every Skip in both passes.
        uint nProcessed = 1u;

        lAbortWindow = false;
        // From here until the end, including Scrub2, the Cancel button aborts instead of closing
        // the window.
        lStartPrn = true;

        // Pass 1 handles people and pass 2 companies. The pass number is also written to the log
        // as the type of both numbers.
        for (byte nWhichType = 1; nWhichType <= 2; nWhichType++)
        {
            if (nWhichType == 1)
            {
                oIvMaster.SetOrder("DUP");
                // The pair log is cleared only at the start of the people pass, so company pairs
                // are added to it.
                oIvOldNew.Zap();
            }
            else
            {
                oIvMaster.SetOrder("ORGNAME");
                // Records without a company are left out of the second pass.
                oIvMaster.SetFilter(__Usual._NIL, "!EMPTY(FCOMPANY)");
            }
            oIvMaster.GoTop();
            while (!(bool)oIvMaster.EoF)
            {
                RT.DoEvents();
                // An abort leaves only the current pass; the company pass then stops at once.
                // Pairs already logged are still applied by Scrub2, and since lAbortWindow stays
                // set, each file asks again whether to quit.
                if (lAbortWindow)
                {
                    break;
                }

                // The base record's values are copied now, because the inner loop moves oIvMaster
                // away from it.
                uint nBaseAno = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
                string cFirst = (string)oIvMaster.FIELDGET(FieldSymbols._ffirst);
                string cPref = (string)oIvMaster.FIELDGET(FieldSymbols._fpref);
                string cMiddle = (string)oIvMaster.FIELDGET(FieldSymbols._fmiddle);
                string cLast = (string)oIvMaster.FIELDGET(FieldSymbols._flast);
                string cSuffix = (string)oIvMaster.FIELDGET(FieldSymbols._fsuff);
                string cCity = (string)oIvMaster.FIELDGET(FieldSymbols._fcity);
                string cSex = (string)oIvMaster.FIELDGET(FieldSymbols._fsex);
                string cAddr1 = (string)oIvMaster.FIELDGET(FieldSymbols._faddr1);
                string cAddr2 = (string)oIvMaster.FIELDGET(FieldSymbols._faddr2);
                string cZip = (string)oIvMaster.FIELDGET(FieldSymbols._fzip);
                string cEmail = (string)oIvMaster.FIELDGET(FieldSymbols._femail);
                string cDOB = (string)oIvMaster.FIELDGET(FieldSymbols._fdob);
                string cSsn = (string)oIvMaster.FIELDGET(FieldSymbols._fssn);
                string cCompany = (string)oIvMaster.FIELDGET(FieldSymbols._fcompany);

                HelpText.Buffer = Core.Upper(cLast + RT.SubStr(cFirst, 1, 1)) + RT.SubStr(cZip, 1, 5) +
                    Core.Upper(RT.SubStr(cAddr1, 1, 10));

                // Each base record is compared with the records after it, until one falls outside
                // the group or is not a duplicate. The outer loop then continues from that record.
                while (!(bool)oIvMaster.EoF)
                {
                    // The next record becomes the master side of the compare.
                    oIvMaster.Skip(1);
                    nProcessed++;
                    oDCFxProcessed.Buffer = RT.Str2((__Float)nProcessed, 7u);

                    bool lSameGroup = false;
                    if (nWhichType == 1 && RT.__StringEquals(Core.Upper(cLast), Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._flast))) ||
                        nWhichType == 2 && RT.__StringEquals(Core.Upper(cCompany), Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._fcompany))))
                    {
                        // Same group means an equal last name for people, or an equal company for
                        // companies, case ignored. In addition, either the first five zip
                        // characters must match or both records must have the same non-empty
                        // e-mail.
                        lSameGroup = RT.__StringEquals(Core.SubStr3(cZip, 1u, 5u), Core.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fzip), 1u, 5u)) ||
                            !RT.Empty(cEmail) && !RT.Empty(oIvMaster.FIELDGET(FieldSymbols._femail)) &&
                            RT.__StringEquals(Core.Upper(cEmail), Core.Upper((string)oIvMaster.FIELDGET(FieldSymbols._femail)));
                    }
                    if (!lSameGroup)
                    {
                        break;
                    }

                    uint nMatchAno = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
                    string cMatchSsn = (string)oIvMaster.FIELDGET(FieldSymbols._fssn);
                    // nWhichCase stays 0 when the limit rule skips the test, and 0 counts as not a
                    // duplicate.
                    int nWhichCase = 0;
                    // Pairs where both numbers are at or below the board limit are never tested,
                    // so they are never merged.
                    if (nBaseAno > nBoardLimit || nMatchAno > nBoardLimit)
                    {
                        if (nWhichType == 1)
                        {
                            // The base values are passed as arguments and compared with
                            // oIvMaster's current record.
                            nWhichCase = (int)IsDuplicateFull(cPref, cFirst, cMiddle, cLast, cSuffix, cAddr1, cAddr2, cCity, cZip, cDOB, cSex, cSsn);
                        }
                        else
                        {
                            nWhichCase = (int)IsDuplicateCompany(cCompany, cAddr1, cAddr2, cCity, cZip, cSsn);
                        }
                    }

                    bool lDuplicate = nWhichCase > 0;
                    __Float nBaseAmt, nMatchAmt;
                    // A merge is refused when one record is below the itemization level and the
                    // combined amount reaches it. For example, with a level of 200, amounts of 150
                    // and 100 (sum 250) stay separate.
                    if (lDuplicate && lItemization)
                    {
                        nBaseAmt = Helpers.XPTD(nBaseAno, dCycleStart, dClosing, aCategories, cRefundExp, oRopn, oEopn);
                        nMatchAmt = Helpers.XPTD(nMatchAno, dCycleStart, dClosing, aCategories, cRefundExp, oRopn, oEopn);
                        if ((nBaseAmt > (__Float)0 && nBaseAmt < nItemLevel || nMatchAmt > (__Float)0 && nMatchAmt < nItemLevel) &&
                            nBaseAmt + nMatchAmt >= nItemLevel)
                        {
                            lDuplicate = false;
                        }
                    }
                    else
                    {
                        // Without itemization, or when no duplicate was found, both logged amounts
                        // are 0.
                        nBaseAmt = (__Float)0;
                        nMatchAmt = (__Float)0;
                    }
                    if (!lDuplicate)
                    {
                        // A non-duplicate ends the comparisons for this base record, and the outer
                        // loop resumes from the current record.
                        break;
                    }

                    uint nNewAno, nOldAno;
                    string cNewName, cOldName, cOldSsn, cNewSsn;
                    __Float nOldAmt, nNewAmt;
                    // The lower number is always kept and the higher one removed.
                    if (nBaseAno > nMatchAno)
                    {
                        // The kept record is the one oIvMaster is on, so its name is built from
                        // the current fields.
                        nNewAno = nMatchAno;
                        if (nWhichType == 1)
                        {
                            cNewName = Helpers.XMakeName(
                                (string)oIvMaster.FIELDGET(FieldSymbols._fpref),
                                (string)oIvMaster.FIELDGET(FieldSymbols._ffirst),
                                (string)oIvMaster.FIELDGET(FieldSymbols._fmiddle),
                                (string)oIvMaster.FIELDGET(FieldSymbols._flast),
                                (string)oIvMaster.FIELDGET(FieldSymbols._fsuff), 0, 5);
                            cOldName = Helpers.XMakeName(cPref, cFirst, cMiddle, cLast, cSuffix, 0, 5);
                        }
                        else
                        {
                            cNewName = (string)oIvMaster.FIELDGET(FieldSymbols._fcompany);
                            cOldName = cCompany;
                        }
                        nOldAno = nBaseAno;
                        nOldAmt = nBaseAmt;
                        nNewAmt = nMatchAmt;
                        cOldSsn = cSsn;
                        cNewSsn = cMatchSsn;
                    }
                    else
                    {
                        // Here the base record is kept and the current record is the one removed.
                        nNewAno = nBaseAno;
                        if (nWhichType == 1)
                        {
                            cNewName = Helpers.XMakeName(cPref, cFirst, cMiddle, cLast, cSuffix, 0, 5);
                            cOldName = Helpers.XMakeName(
                                (string)oIvMaster.FIELDGET(FieldSymbols._fpref),
                                (string)oIvMaster.FIELDGET(FieldSymbols._ffirst),
                                (string)oIvMaster.FIELDGET(FieldSymbols._fmiddle),
                                (string)oIvMaster.FIELDGET(FieldSymbols._flast),
                                (string)oIvMaster.FIELDGET(FieldSymbols._fsuff), 0, 5);
                        }
                        else
                        {
                            cOldName = (string)oIvMaster.FIELDGET(FieldSymbols._fcompany);
                            cNewName = cCompany;
                        }
                        nOldAno = nMatchAno;
                        nOldAmt = nMatchAmt;
                        nNewAmt = nBaseAmt;
                        cOldSsn = cMatchSsn;
                        cNewSsn = cSsn;
                    }

                    nDupCount++;
                    DupsText.Buffer = RT.Str2((__Float)nDupCount, 7u);
                    oIvOldNew.NoLockAppend();
                    // Codes are written as 7-wide text and the pass and score as one character
                    // each. Scrub2 reads them back with SubStr3 and Val, so the 7-character width
                    // bounds the numbers the log can carry.
                    oIvOldNew.FIELDPUT(FieldSymbols._f49oldtip, RT.Str2((__Float)nWhichType, 1u));
                    oIvOldNew.FIELDPUT(FieldSymbols._f49oldcod, RT.Str2((__Float)nOldAno, 7u));
                    oIvOldNew.FIELDPUT(FieldSymbols._f49olddes, cOldName);
                    oIvOldNew.FIELDPUT(FieldSymbols._f49newtip, RT.Str2((__Float)nWhichType, 1u));
                    oIvOldNew.FIELDPUT(FieldSymbols._f49newcod, RT.Str2((__Float)nNewAno, 7u));
                    oIvOldNew.FIELDPUT(FieldSymbols._f49newdes, cNewName);
                    oIvOldNew.FIELDPUT(FieldSymbols._f49oldamt, nOldAmt);
                    oIvOldNew.FIELDPUT(FieldSymbols._f49newamt, nNewAmt);
                    oIvOldNew.FIELDPUT(FieldSymbols._f49oldssn, cOldSsn);
                    oIvOldNew.FIELDPUT(FieldSymbols._f49newssn, cNewSsn);
                    // The action is IsDuplicateFull's 1 to 3 or IsDuplicateCompany's 1. MasterComb
                    // receives it as nMatched.
                    oIvOldNew.FIELDPUT(FieldSymbols._f49action, RT.Str2((__Float)nWhichCase, 1u));
                }
            }
        }
        // The scan handles and the globals are closed before Scrub2 opens each file itself.
        oIvMaster.Close();
        oRopn.Close();
        oEopn.Close();
        Helpers.XCloseTheGlobals(false, 1);

        // MASTER is processed last because Scrub2 re-reads the records of the other files from the
        // log. The globals were closed above so each file can be opened exclusively.
        Scrub2("CHNG", FieldSymbols._f18ano);
        Scrub2("CREG", FieldSymbols._filenum);
        Scrub2("EOPN", FieldSymbols._oano);
        Scrub2("GOPN", FieldSymbols._oano);
        Scrub2("LOGHIS", FieldSymbols._f17ano);
        Scrub2("NOTE", FieldSymbols._nano);
        Scrub2("ROPN", FieldSymbols._oano);
        Scrub2("VOPN", FieldSymbols._oano);
        Scrub2("WOPN", FieldSymbols._oano);
        Scrub2("MASTER", FieldSymbols._fano);
        // lStartPrn is cleared only after all files are done, so Cancel can also abort during
        // Scrub2.
        lStartPrn = false;
        // The globals are reopened, and the window stays open showing FINISHED.
        Helpers.XOpenTheGlobals(1);
        HelpText.Buffer = "FINISHED";
        return __Usual._NIL;
    }

    /// <summary>
    /// Applies every old/new pair in IVOLDNEW to one file, then for MASTER, EOPN and ROPN rewrites
    /// secondary references (fhano, oano2) through the log. The log must be keyed on the old code
    /// for those seeks.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cFile", "sAnoField" })]
    public virtual __Usual Scrub2(params __Usual[] args)
    {
        // cFile names the table and sAnoField the field holding the record number in it. Only the
        // generic branch below writes through sAnoField.
        int nArgs = args != null ? args.Length : 0;
        __Usual cFile = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual sAnoField = nArgs >= 2 ? args[1] : __Usual._NIL;
        string cOldCode;
        uint nOldAno;
        string cNewCode = "";
        uint nNewAno;
        int nAction;
        int nCounter;
        string cKey;
        bool lQuit = false;

        // Each call opens its own handle and closes it before returning.
        XUseFile oWork = new XUseFile(cFile, cFile, false, false, 7);
        // An empty file is skipped entirely, including the second-reference pass.
        if (__Usual.__InexactEquals(oWork.RecCount, 0))
        {
            oWork.Close();
            return __Usual._NIL;
        }
        // All seeks on oWork below use the file's first order.
        oWork.SetOrder(1);
        // The index file name is used only in the status text.
        string cIndexFile = Core.RTrim((string)RT.IVarGet(__Usual.ToObject(oWork.FileSpec), "Filename")) + ".KSH";
        HelpText.Buffer = "Checking " + cIndexFile;
        oDCPrintBar.UnitSize = 1;
        // The bar advances one step per log row.
        oDCPrintBar.Range32 = new __Usual((object)new VO.Range(1, oIvOldNew.RecCount));
        oDCPrintBar.Position = 1;
        // MasterComb needs the side files, so they are opened here for MASTER and closed at the
        // end.
        if (__Usual.__InexactEquals(cFile, "MASTER"))
        {
            oIvMasSup = new XUseFile("MASSUP", "MASSUP", false, false, 7);
            oIvMasSup.SetOrder("FILE");
            oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false, false, 7);
            oIvMastr2.SetOrder("FILE");
        }
        oIvOldNew.GoTop();
        while (!(bool)oIvOldNew.EoF)
        {
            RT.DoEvents();
            // Answering no lets the loop continue. The question comes back at the next row,
            // because lAbortWindow stays set.
            if (lAbortWindow && Helpers.YesNoBox("Are you sure you wish to quit this process?", "Interrupted"))
            {
                lQuit = true;
                break;
            }
            // The codes are the 7-character text written by PBStart; Val turns them into numbers
            // for the numeric seeks.
            cOldCode = Core.SubStr3((string)oIvOldNew.FIELDGET(FieldSymbols._f49oldcod), 1u, 7u);
            nOldAno = (uint)RT.Val(cOldCode);
            cNewCode = Core.SubStr3((string)oIvOldNew.FIELDGET(FieldSymbols._f49newcod), 1u, 7u);
            nNewAno = (uint)RT.Val(cNewCode);
            nAction = (int)RT.Val(Core.SubStr3((string)oIvOldNew.FIELDGET(FieldSymbols._f49action), 1u, 1u));
            // Rows whose old and new codes are equal are skipped.
            if (cOldCode != cNewCode)
            {
                if (__Usual.__InexactEquals(cFile, "MASTER"))
                {
                    // A seek is repeated until no record keeps the old key, because each change
                    // moves the record out of that key.
                    while ((bool)oWork.Seek(nOldAno, false, false))
                    {
                        // MasterComb deletes the old record and leaves oWork on the kept one, so
                        // the timestamp below marks the kept record. A false result stops work on
                        // this pair.
                        if (!(bool)MasterComb(new __Usual((object)oWork), nOldAno, nNewAno, nAction))
                        {
                            break;
                        }
                        // Fdt receives today's date in DToS form followed by Time24.
                        oWork.FIELDPUT(FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.Time24());
                    }
                }
                else if (__Usual.__InexactEquals(cFile, "NOTE"))
                {
                    // NOTE keys are M followed by the 7-character code. Each renumbered note
                    // leaves that key, which ends the loop.
                    while ((bool)oWork.Seek("M" + cOldCode, false, false))
                    {
                        oWork.FIELDPUT(FieldSymbols._nano, cNewCode);
                        oWork.FIELDPUT(FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.Time24());
                    }
                    // Renumber the notes of the kept record
                    nCounter = 0;
                    // The kept record's notes, its own and the moved ones together, are renumbered
                    // 1, 2, 3 in key order as 3-wide text. Only counters that change are
                    // rewritten.
                    oWork.Seek("M" + cNewCode, false, false);
                    // The inexact compare matches on the key prefix, so the walk stops at the
                    // first note of another record or at the end of the file.
                    while (__Usual.__InexactEquals(oWork.FIELDGET(FieldSymbols._nkey) + oWork.FIELDGET(FieldSymbols._nano), "M" + cNewCode) &&
                        !(bool)oWork.EoF)
                    {
                        nCounter++;
                        string cCount = RT.Str2((__Float)nCounter, 3u);
                        if (__Usual.__InexactNotEquals(oWork.FIELDGET(FieldSymbols._ncnt), cCount))
                        {
                            oWork.FIELDPUT(FieldSymbols._ncnt, cCount);
                            oWork.FIELDPUT(FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.Time24());
                        }
                        oWork.Skip(1);
                    }
                }
                else if (__Usual.__InexactEquals(cFile, "CREG"))
                {
                    while ((bool)oWork.Seek(cOldCode, false, false))
                    {
                        // CREG stores the number as 7-wide text, so it is written with Str2.
                        oWork.FIELDPUT(FieldSymbols._filenum, RT.Str2((__Float)nNewAno, 7u));
                        oWork.FIELDPUT(FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.Time24());
                    }
                }
                else
                {
                    while ((bool)oWork.Seek(cOldCode, false, false))
                    {
                        // All other files take the numeric new number in their sAnoField.
                        oWork.FIELDPUT(sAnoField, nNewAno);
                        oWork.FIELDPUT(FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.Time24());
                    }
                }
            }
            oIvOldNew.Skip(1);
            oDCPrintBar.Advance(1);
        }

        // Instr finds the file name inside this list, so only those three files get the
        // second-reference pass, and only when the user did not quit.
        if (!lQuit && Core.Instr((string)cFile, "MASTER/EOPN/ROPN"))
        {
            // Turns Checking into Re-checking. For Checking MASTER.KSH, the text after the first
            // letter, hecking MASTER.KSH, follows Re-c.
            HelpText.Buffer = "Re-c" + Core.SubStr2((string)HelpText.Buffer, 2u);
            oDCFxInfo.Buffer = "Getting the range";
            // This pass steps once per key of the first order.
            oDCPrintBar.Range32 = new __Usual((object)new VO.Range(1, oWork.OrderKeyCount(1)));
            oDCPrintBar.Position = 1;
            oWork.GoTop();
            nCounter = 0;
            while (!(bool)oWork.EoF)
            {
                RT.DoEvents();
                if (lAbortWindow && Helpers.YesNoBox("Are you sure you wish to quit this process?", "Interrupted"))
                {
                    break;
                }
                // For EOPN and ROPN rows, a non-empty oano2 is looked up in the log by its 7-wide
                // text, and a hit replaces it with the new number.
                if ((__Usual.__InexactEquals(cFile, "EOPN") || __Usual.__InexactEquals(cFile, "ROPN")) &&
                    !RT.Empty(oWork.FIELDGET(FieldSymbols._oano2)))
                {
                    cKey = RT.Str2((__Float)oWork.FIELDGET(FieldSymbols._oano2), 7u);
                    if ((bool)oIvOldNew.Seek(cKey, false, false))
                    {
                        nNewAno = (uint)RT.Val(Core.SubStr3((string)oIvOldNew.FIELDGET(FieldSymbols._f49newcod), 1u, 7u));
                        oWork.FIELDPUT(FieldSymbols._oano2, nNewAno);
                        oWork.FIELDPUT(FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.Time24());
                    }
                }
                else if (__Usual.__InexactEquals(cFile, "MASTER") && oWork.FIELDGET(FieldSymbols._fhano) > 0)
                {
                    // For MASTER rows, a positive fhano is remapped through the log in the same
                    // way.
                    cKey = RT.Str2((__Float)oWork.FIELDGET(FieldSymbols._fhano), 7u);
                    if ((bool)oIvOldNew.Seek(cKey, false, false))
                    {
                        nNewAno = (uint)RT.Val(Core.SubStr3((string)oIvOldNew.FIELDGET(FieldSymbols._f49newcod), 1u, 7u));
                        oWork.FIELDPUT(FieldSymbols._fhano, nNewAno);
                        oWork.FIELDPUT(FieldSymbols.Fdt, RT.DToS(RT.Today()) + Core.Time24());
                    }
                }
                nCounter++;
                oDCFxInfo.Buffer = RT.Str2((__Float)nCounter, 7u);
                oWork.Skip(1);
                oDCPrintBar.Advance(1);
            }
        }

        if (__Usual.__InexactEquals(cFile, "MASTER"))
        {
            // The side files are closed so the next MASTER call opens them again.
            oIvMasSup.Close();
            oIvMastr2.Close();
        }
        oWork.Close();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Cleared so that the next PBStart's OpenFiles call opens the files again.
        lFilesOpen = false;
        HelpText.Buffer = "This program goes through your master file and removes the obvious duplicates, i.e. those with the same name and address.  It works the same way as the Duplicate Merge program by merging into the saved record the supporting info from the deleted record.  This program can be interrupted at any time.";
        // lItemization and nItemLevel are read only after InitItemize has run.
        InitItemize();
        if (lItemization)
        {
            // The level is appended using Str3 with width 8 and 2 decimals, left-trimmed, for
            // example 200.00.
            oDCFxItemization.Buffer = Core.RTrim((string)oDCFxItemization.Buffer) +
                Core.LTrim(RT.Str3(nItemLevel, 8u, 2u)) + " for the cycle before the closing date below.";
            oDCFxClosing.Buffer = RT.DToC(Helpers.GLOdCLOSDATE);
            // The cycle start default comes from XCycleStart for today, and the user may change it
            // before starting.
            oDCCycleStartSLE.Buffer = Helpers.XCycleStart(Helpers.XDateToday());
        }
        else
        {
            oDCFxItemization.Buffer = "This process could change itemization levels when two records are merged.  This might require an amended report.  (Change this in Setup)";
            // Without itemization the date controls are hidden, and both XValidFields and
            // PBStart's amount test skip the dates.
            oDCFxClosing.Hide();
            oDCCycleStartSLE.Hide();
            oDCCycleStartFx.Hide();
            oDCClosingFx.Hide();
        }
        // The disregard labels are shown only when GLOlDISREGARD is set, the same flag that lets
        // differing SSNs match.
        if (Helpers.GLOlDISREGARD)
        {
            oDCFxDisregard.Show();
            oDCSetupChangeFx.Show();
        }
        else
        {
            oDCFxDisregard.Hide();
            oDCSetupChangeFx.Hide();
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // Without itemization no dates are needed, so the check passes.
        if (lItemization)
        {
            // The closing date is taken from the label text, just as in PBStart.
            __Date dClose = RT.CToD((string)oDCFxClosing.Buffer);
            if (RT.Empty(dClose))
            {
                Helpers.MsgBox("The closing date needs to be set up.  Go to Setup->Committee->Accounting.", "Missing Closing Date");
                return false;
            }
            // Blocks a cycle start later than the closing date.
            if (dClose < (__Date)oDCCycleStartSLE.Buffer)
            {
                Helpers.MsgBox("The Cycle Start date cannot be later than the closing date.", "Invalid Date Range");
                oDCCycleStartSLE.SetFocus();
                // Focus moves to the cycle start so it can be corrected.
                return false;
            }
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Each handle is closed only if it was ever created. The side files exist only after a
        // MASTER Scrub2, and oIvMaster only after OpenFiles.
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvOldNew != null)
        {
            oIvOldNew.Close();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Holds the candidate's first name for the AScan code block. The field is read when the block
    /// runs, so it sees the value after MiddleName and upper-casing.
    /// </summary>
    private sealed class NameSource
    {
        public __Usual cFirst;

        /// <summary>
        /// Compares a nickname row's second column, index 1, with the right-trimmed first name.
        /// </summary>
        internal __Usual MatchesTrimmedFirst(__Usual x) =>
            (__Usual)(((IIndexer)x)[1] == (__Usual)Core.RTrim((string)cFirst));
    }

    /// <summary>
    /// Plays the same role for the master record's first name in the first AScan.
    /// </summary>
    private sealed class NickMatchKey
    {
        public string cFFirst;

        internal __Usual MatchesTrimmedFirstKey(__Usual x) =>
            (__Usual)(((IIndexer)x)[1] == (__Usual)Core.RTrim(cFFirst));
    }
}
