/*
 * Helper routines for a ledger and contacts application. They total and list a location's open
 * transactions across the master file's LOC1 and LOC2 keys, sum a client's qualifying transactions
 * over a date range, and pick a period value by date. They also map months to quarters, turn
 * account-type letters into labels or sort keys, format transaction numbers, build salutations
 * from name parts, and swap place-name abbreviations. The database routines share the global
 * master and transactions work areas and the GLOnBRANCHNO branch filter. They switch the index
 * order those work areas need and restore the caller's order afterwards.
 */
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Walks every master record whose LOC1 or LOC2 key matches cCode and gathers each of its
        /// open transactions for the current branch. The result is an array of {lookup name, order
        /// date, amount} rows. The same pass fills the count, total, last date and past-year text
        /// controls and enables the receipts button, or hides and clears them when nothing matched.
        /// When cCode is empty, the searches are skipped and aLocations keeps its default value.
        /// </summary>
        static public __Array XLocationTotals(string cCode, XFixedText oCount, XFixedText oTotal, XFixedText oLastDate, XFixedText oPastYear, XPushButton oPBReceipts)
        {
            var aLocations = default(__Array);
            string cIVMasOrd = "";
            string cIVRopnOrd = "";
            __Date dLastDate = default;
            __Date dDate;
            int nI = 0;
            __Float nTotalAmount = default;
            __Float nYearAmount = default;
            if (!Empty(cCode))
            {
                nI = 0;
                // An empty date, so the first real order date found always becomes the last date.
                dLastDate = CToD(Space(10));
                nYearAmount = nTotalAmount = (__Float)0;
                aLocations = new __Array(new __Usual[0]);
                // Keeps the first six characters of today's date string (month and day with their
                // separators) and appends last year in four digits, giving the same day one year
                // back. Only orders dated strictly after it count toward nYearAmount.
                dDate = CToD(SubStr3(DToC(Today()), 1, 6) + Str2((__Float)(Year(Today()) - 1), 4));
                // The current order name is kept so the caller's order can be put back at the end.
                cIVRopnOrd = (string)OpenTransactionsFile.OrderInfo(DBOI_NAME);
                // The transaction seeks below use a seven-wide client number key, which the FILE
                // order provides.
                if (cIVRopnOrd != "FILE")
                {
                    OpenTransactionsFile.SetOrder("FILE");
                }
                cIVMasOrd = (string)GLOoIVMASTER.OrderInfo(DBOI_NAME);
                if (cIVMasOrd != "LOC1")
                {
                    GLOoIVMASTER.SetOrder("LOC1");
                }
                // The loop stops at the first master record whose LOC1 field no longer matches
                // cCode, or at end of file.
                if ((bool)GLOoIVMASTER.Seek(cCode, false, false))
                {
                    while (__Usual.__InexactEquals(GLOoIVMASTER.FIELDGET(FieldNames._fploc), cCode) && !(bool)GLOoIVMASTER.EoF)
                    {
                        int nAno = (int)GLOoIVMASTER.FIELDGET(FieldNames._fano);
                        // Str2 right-aligns the number in seven characters, so client 42 becomes
                        // five spaces followed by "42", matching the start of the FILE key.
                        if ((bool)OpenTransactionsFile.Seek(Str2((__Float)nAno, 7), false, false))
                        {
                            while (__Usual.__InexactEquals(OpenTransactionsFile.FIELDGET(FieldNames.OrderClientNo), nAno) && !(bool)OpenTransactionsFile.EoF)
                            {
                                // Rows from other branches are passed over but still skipped, so
                                // the loop keeps advancing.
                                if (__Usual.__InexactEquals(OpenTransactionsFile.FIELDGET(FieldNames._fbranch), GLOnBRANCHNO))
                                {
                                    __Date dODate = (__Date)OpenTransactionsFile.FIELDGET(FieldNames._odate);
                                    __Float nAmt = (__Float)OpenTransactionsFile.FIELDGET(FieldNames.OrderAmount);
                                    AAdd(aLocations, new __Array(new __Usual[] { RTrim((string)GLOoIVMASTER.FIELDGET(FieldNames._flookup)), dODate, nAmt }));
                                    if (dODate > dLastDate)
                                    {
                                        dLastDate = (__Date)OpenTransactionsFile.FIELDGET(FieldNames._odate);
                                    }
                                    if (dODate > dDate)
                                    {
                                        nYearAmount += nAmt;
                                    }
                                    // The checked increment throws on overflow instead of
                                    // wrapping.
                                    nI = checked(nI + 1);
                                    nTotalAmount += nAmt;
                                }
                                OpenTransactionsFile.Skip(1);
                            }
                        }
                        GLOoIVMASTER.Skip(1);
                    }
                }
                // Second pass over the secondary location field. It adds into the same list and
                // accumulators, so the displayed figures cover both passes together.
                GLOoIVMASTER.SetOrder("LOC2");
                if ((bool)GLOoIVMASTER.Seek(cCode, false, false))
                {
                    while (__Usual.__InexactEquals(GLOoIVMASTER.FIELDGET(FieldNames._fsloc), cCode) && !(bool)GLOoIVMASTER.EoF)
                    {
                        int nAno = (int)GLOoIVMASTER.FIELDGET(FieldNames._fano);
                        if ((bool)OpenTransactionsFile.Seek(Str2((__Float)nAno, 7), false, false))
                        {
                            while (__Usual.__InexactEquals(OpenTransactionsFile.FIELDGET(FieldNames.OrderClientNo), nAno) && !(bool)OpenTransactionsFile.EoF)
                            {
                                if (__Usual.__InexactEquals(OpenTransactionsFile.FIELDGET(FieldNames._fbranch), GLOnBRANCHNO))
                                {
                                    __Date dODate = (__Date)OpenTransactionsFile.FIELDGET(FieldNames._odate);
                                    __Float nAmt = (__Float)OpenTransactionsFile.FIELDGET(FieldNames.OrderAmount);
                                    AAdd(aLocations, new __Array(new __Usual[] { RTrim((string)GLOoIVMASTER.FIELDGET(FieldNames._flookup)), dODate, nAmt }));
                                    if (dODate > dLastDate)
                                    {
                                        dLastDate = (__Date)OpenTransactionsFile.FIELDGET(FieldNames._odate);
                                    }
                                    if (dODate > dDate)
                                    {
                                        nYearAmount += nAmt;
                                    }
                                    nI = checked(nI + 1);
                                    nTotalAmount += nAmt;
                                }
                                OpenTransactionsFile.Skip(1);
                            }
                        }
                        GLOoIVMASTER.Skip(1);
                    }
                }
                // Restore orders only when they were changed; the master order always ends on
                // LOC2, so it is put back unless the caller was already on LOC2.
                if (cIVRopnOrd != "FILE")
                {
                    OpenTransactionsFile.SetOrder(cIVRopnOrd);
                }
                if (cIVMasOrd != "LOC2")
                {
                    GLOoIVMASTER.SetOrder(cIVMasOrd);
                }
            }
            // nI counts only branch-matching rows. A code with master records but no such
            // transactions therefore hides the controls, just as an empty code does.
            if (nI > 0)
            {
                oCount.Show();
                oTotal.Show();
                oLastDate.Show();
                oPastYear.Show();
                // The pictures insert thousands separators, so a count of 1234 shows as 1,234.
                oCount.CurrentText = Transform((__Float)nI, "999,999");
                oTotal.CurrentText = Transform(nTotalAmount, "999,999.99");
                oLastDate.CurrentText = DToC(dLastDate);
                oPastYear.CurrentText = Transform(nYearAmount, "999,999.99");
                oPBReceipts.Enable();
            }
            else
            {
                oCount.Hide();
                oTotal.Hide();
                oLastDate.Hide();
                oPastYear.Hide();
                oCount.CurrentText = Space(0);
                oTotal.CurrentText = Space(0);
                oLastDate.CurrentText = Space(0);
                oPastYear.CurrentText = Space(0);
                oPBReceipts.Disable();
            }
            return aLocations;
        }

        /// <summary>
        /// Returns column two of the first row of aPgyr, in array order, whose column-one date is
        /// on or after dDate. Rows must be in ascending date order for the earliest covering period
        /// to win. If cDefPGYR is empty, it is returned without scanning. If no row qualifies,
        /// cDefPGYR is returned.
        /// </summary>
        static public string XPGYRFigure(string cDefPGYR, __Array aPgyr, __Date dDate)
        {
            string cPGYR = "";
            cPGYR = cDefPGYR;
            if (!Empty(cDefPGYR))
            {
                // The counter runs from 1 to match ALen, and each access subtracts one because the
                // C# indexer is zero-based.
                for (byte nI = 1; nI <= ALen(aPgyr); nI++)
                {
                    if (dDate <= (__Date)aPgyr[nI - 1, 0])
                    {
                        cPGYR = (string)aPgyr[nI - 1, 1];
                        break;
                    }
                }
            }
            return cPGYR;
        }

        /// <summary>
        /// Maps a month to its calendar quarter: months 1 to 3 give 1, 4 to 6 give 2, 7 to 9 give 3
        /// and 10 to 12 give 4. For example, month 5 fails the first test and passes the second,
        /// giving 2.
        /// </summary>
        static public uint XQuarter(__Date dDate)
        {
            uint nRvalue;
            uint nMon = Month(dDate);
            if (nMon < 4)
            {
                nRvalue = 1;
            }
            else if (nMon < 7)
            {
                nRvalue = 2;
            }
            else if (nMon < 10)
            {
                nRvalue = 3;
            }
            else
            {
                nRvalue = 4;
            }

            // Returns 1,2,3,4
            return nRvalue;
        }

        /// <summary>
        /// Turns a one-letter account type into its label. Any other code is echoed back, so "X"
        /// gives "Invalid: X".
        /// </summary>
        static public string XSayAccType(string cType)
        {
            string cReturn = "";
            if (__StringEquals(cType, "A"))
            {
                cReturn = "Asset";
            }
            else if (__StringEquals(cType, "Q"))
            {
                cReturn = "Equity";
            }
            else if (__StringEquals(cType, "E"))
            {
                cReturn = "Expense";
            }
            else if (__StringEquals(cType, "L"))
            {
                cReturn = "Liability";
            }
            else if (__StringEquals(cType, "R"))
            {
                cReturn = "Revenue";
            }
            else
            {
                cReturn = "Invalid: " + cType;
            }
            return cReturn;
        }

        /// <summary>
        /// Sums OrderAmount for one client between dDate1 and dDate2 inclusive. It counts only rows
        /// in the current branch whose _occi is filled or whose type is "IK". The caller's record
        /// number and order are saved first and restored at the end, so the work area's position is
        /// unchanged.
        /// </summary>
        static public __Float XSimplePTD(int nClient, XUseFile oServer, __Date dDate1, __Date dDate2)
        {
            __Float nPTD;
            int nRecNo;
            string cIndex = "";
            nPTD = (__Float)0;
            nRecNo = (int)oServer.RecNo;
            cIndex = (string)oServer.OrderInfo(DBOI_NAME);
            if (cIndex != "FILE")
            {
                oServer.SetOrder("FILE");
            }
            // The key is the seven-wide client number followed by DToS's year-month-day digits.
            // The soft seek lands on the first key at or after dDate1, even when no row falls
            // exactly on that date.
            oServer.Seek(Str2((__Float)nClient, 7) + DToS(dDate1), true, false);
            // Because the FILE key runs by client and then date, the scan can stop at the first
            // row of another client or at the first row past dDate2.
            while (__Usual.__InexactEquals(oServer.FIELDGET(FieldNames.OrderClientNo), nClient) && (__Date)oServer.FIELDGET(FieldNames._odate) <= dDate2 && !(bool)oServer.EoF)
            {
                if (__Usual.__InexactEquals(oServer.FIELDGET(FieldNames._fbranch), GLOnBRANCHNO))
                {
                    if ((!Empty(oServer.FIELDGET(FieldNames._occi))) || (__Usual.__InexactEquals(oServer.FIELDGET(FieldNames._otype), "IK")))
                    {
                        nPTD = (__Float)((__Usual)nPTD + oServer.FIELDGET(FieldNames.OrderAmount));
                    }
                }
                oServer.Skip(1);
            }
            if (cIndex != "FILE")
            {
                oServer.SetOrder(cIndex);
            }
            // Goes back to the saved record even when the order was never changed, because the
            // seek and skips have moved the pointer.
            oServer.GoTo(nRecNo);
            return nPTD;
        }

        /// <summary>
        /// Builds a printable transaction number as number, then "-" plus the second part, then "-"
        /// plus the third part when cTip is "E". For example, 1234 with second part "05" gives
        /// "1234-05", and with "E" and third part "2" gives "1234-05-2".
        /// </summary>
        static public string XTrans2String(XUseFile oServer, string cTip)
        {
            string cReturn = "";
            // NtoC pads the number to seven characters, and LTrim removes the leading spaces.
            cReturn = LTrim(NtoC((__Float)oServer.FIELDGET(FieldNames._otrans), 7, 0));
            if (!Empty(oServer.FIELDGET(FieldNames._otrans2)))
            {
                cReturn = (string)((__Usual)(cReturn + "-") + oServer.FIELDGET(FieldNames._otrans2));
            }
            else if (__Usual.__InexactEquals(oServer.FIELDGET(FieldNames._ochild), "P"))
            {
                cReturn += "-000";
            }
            if (__StringEquals(cTip, "E") && (!Empty(oServer.FIELDGET(FieldNames._otrans3))))
            {
                cReturn = (string)((__Usual)(cReturn + "-") + oServer.FIELDGET(FieldNames._otrans3));
            }
            return cReturn;
        }

        /// <summary>
        /// Gives each account type a sort key in the order assets, liabilities, equity, revenue,
        /// expenses. It uses exact C# string equality, and any other code yields an empty string.
        /// </summary>
        static public string XTypeOrder(string cAType)
        {
            string cReturn;
            if (cAType == "A")
            {
                cReturn = "1";
            }
            else if (cAType == "L")
            {
                cReturn = "2";
            }
            else if (cAType == "Q")
            {
                cReturn = "3";
            }
            else if (cAType == "R")
            {
                cReturn = "4";
            }
            else if (cAType == "E")
            {
                cReturn = "5";
            }
            else
            {
                cReturn = Space(0);
            }
            return cReturn;
        }

        /// <summary>
        /// Returns a caller-supplied greeting unchanged. Otherwise it builds one. The prefix is
        /// normalised first: a leading "The " is dropped, honorifics are cleared, "Dr." is added
        /// for medical suffixes, and, when GLOlGREETINGFIX is set, Mr. or Ms. is added from a
        /// guessed gender. The result is either prefix plus last name, or a first or middle name.
        /// </summary>
        static public string MakeGreeting(string cPrefix, string cFirstName, string cMiddle, string cLastName, string cSuffix, string cGender, string cGreeting, bool lFirstGreet)
        {
            if (__StringEquals(Upper(cPrefix), "THE "))
            {
                // "The Rev." loses its first four characters through the space and becomes "Rev.".
                cPrefix = LTrim(SubStr2(cPrefix, 4));
            }
            // Instr tests whether its first argument occurs inside its second, so any prefix
            // containing HONORABLE or HON. is cleared.
            if ((Instr("HONORABLE", Upper(cPrefix))) || (Instr("HON.", Upper(cPrefix))))
            {
                cPrefix = Space(0);
            }
            // If no prefix, check for suffix
            if ((Empty(cPrefix)) && (!Empty(cSuffix)))
            {
                // Check for MDs	
                var cMD = "MD~DDS~DVM~VMD~DO~OD~DC~PHD~PH.D~M.D.~D.D.S.~D.V.M.~V.M.D.~D.O.~O.D.~D.C.";
                // True when the trimmed suffix occurs somewhere in the list, so "DDS" or "Ph.D"
                // written in this case gives the Dr. prefix. The suffix is not upper-cased here.
                if (Instr(AllTrim(cSuffix), cMD))
                {
                    cPrefix = "Dr.";
                }
            }
            if ((Empty(cPrefix)) && (GLOlGREETINGFIX) && (!Empty(cLastName)))
            {
                if (Empty(cGender))
                {
                    // The name lists are loaded once, on first need, and kept in the shared
                    // BoyNames and GirlNames fields for later calls.
                    if (Empty(BoyNames))
                    {
                        BoyNames = XBoyNames();
                        GirlNames = XGirlNames();
                    }
                    // A first name longer than one character once periods are removed is used for
                    // the guess. An initial such as "J." falls back to the middle name.
                    if (SLen(AllTrim(StrTran(cFirstName, "."))) > 1)
                    {
                        cGender = XGender(cFirstName, BoyNames, GirlNames);
                    }
                    else
                    {
                        if (!Empty(cMiddle))
                        {
                            cGender = XGender(cMiddle, BoyNames, GirlNames);
                        }
                    }
                }
                if (Empty(cGender))
                {
                    // If still empty, check suffix.  Found in forms samples where folks will list a male as III, etc.
                    if (!Empty(cSuffix))
                    {
                        // Matches any suffix found inside the joined string, such as "JR.", "SR.",
                        // "III", "II" or "IV".
                        if (Instr(AllTrim(Upper(cSuffix)), "JR.SR.IIIV"))
                        {
                            cGender = "M";
                        }
                    }
                }
                // Kludge, with limited name list, its best leave as Mr. or Ms.
                if (__StringEquals(cGender, "M"))
                {
                    cPrefix = "Mr.";
                }
                else if (__StringEquals(cGender, "F"))
                {
                    cPrefix = "Ms.";
                }
            }
            // When a prefix, a last name and a formal greeting are present, the result is "Mr.
            // Smith". Otherwise the first usable given name is chosen.
            if (Empty(cGreeting))
            {
                if ((!Empty(cPrefix)) && (!lFirstGreet) && (!Empty(cLastName)))
                {
                    cGreeting = RTrim(cPrefix) + Space(1) + cLastName;
                }
                else if (!Instr(SubStr3(cFirstName, 2, 1), ". "))
                {
                    cGreeting = RTrim(cFirstName);
                }
                else if (SLen(RTrim(cMiddle)) > 2)
                {
                    // For "J. Robert" with no middle name, the middle-name test fails. Characters
                    // from the third on are taken, giving "Robert". A remainder under two
                    // characters gives an empty greeting.
                    cGreeting = RTrim(cMiddle);
                }
                else
                {
                    // Remove leading initial
                    cGreeting = AllTrim(SubStr2(cFirstName, 3));
                    if (SLen(cGreeting) < 2)
                    {
                        cGreeting = Space(0);
                    }
                }
            }
            return cGreeting;
        }


        /// <summary>
        /// Two-way lookup over four place-name pairs, compared against the upper-cased input. An
        /// abbreviation gives its full word and a full word gives its abbreviation, so "st" gives
        /// "SAINT" and "Fort" gives "FT". Anything else gives an empty string.
        /// </summary>
        static public string ReverseAbbrv(string cVar)
        {
            var aAbbrvs = default(__Array);
            __Usual nAt;
            string cReturnVal = Space(0);
            aAbbrvs = new __Array(new __Usual[] { new __Array(new __Usual[] { "ST", "SAINT" }), new __Array(new __Usual[] { "MT", "MOUNT" }), new __Array(new __Usual[] { "TWP", "TOWNSHIP" }), new __Array(new __Usual[] { "FT", "FORT" }) });
            // The delegate tests element 0 of each pair, while the string is the block's source
            // text written with 1-based indexing. AScan returns a 1-based position, or 0 when
            // nothing matches, hence the minus one below.
            nAt = AScan(aAbbrvs, new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => ((__Array)x)[0] == Upper(cVar)), " { |x| x[1] == Upper( cVar ) }"));
            if (nAt > 0)
            {
                cReturnVal = (string)aAbbrvs[checked((int)nAt) - 1, 1];
                return cReturnVal;
            }
            else
            {
                // Second search, used only when no abbreviation matched. It compares against the
                // full words in element 1 and returns the abbreviation beside the match.
                nAt = AScan(aAbbrvs, new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => ((__Array)x)[1] == Upper(cVar)), " { |x| x[2] == Upper( cVar ) }"));
                if (nAt > 0)
                {
                    cReturnVal = (string)aAbbrvs[checked((int)nAt) - 1, 0];
                    return cReturnVal;
                }
                else
                {
                    return Space(0);
                }
            }
        }

    }
}
