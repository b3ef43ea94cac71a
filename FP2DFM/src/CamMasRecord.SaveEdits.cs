/*
 * Checks the client entry form and writes it into the master table and its secondary tables. It
 * returns true when everything is saved, and false when a check, a prompt answer or a failed seek
 * stops the save. When adding (nEditMode 0), it warns about a similar existing name and finds an
 * unused account number. It then writes the master row under a lock and moves on to the employer
 * address row, notes, phones, social data, the folder row and the related-client links. nTemAccNo
 * carries the account number through every seek and write, and CannotCloseWindow and
 * CanCloseWindow bracket the writes.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

    #region Classes
    public partial class CamMasRecord : CamRecordMain
    {
        /// <summary>
        /// The result is a boolean wrapped in __Usual. It is false wherever validation, a user
        /// answer or a failed seek stops the save, and true only after the last table write and
        /// parent notification.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual SaveEdits(params __Usual[] uPara1)
        {
            // Holds the account number the user typed when it turns out to be taken, so the prompt
            // can name both it and the proposed replacement.
            uint nChange;
            string amgTemp1 = "";
            string amsTemp1 = "";
            string amrTemp1 = "";
            bool amdTemp1;
            string amiTemp1 = "";
            string amwTemp1 = "";
            string amhTemp1 = "";
            string amcTemp1 = "";
            string amxTemp1 = "";
            bool amdTemp8; // have empty spouse and selected as related 
            bool amfTemp1;
            string amrTemp2 = "";
            string amrTemp3 = "";
            __Usual[] aTemp;
            __Array aAddr;

            // Local helpers that read or write one named property of a form control through
            // late-bound access; every form value below goes through them.
            __Usual Ctl(__Usual control, string property) => IVarGet(__Usual.ToObject(control), property);
            void SetCtl(__Usual control, string property, __Usual value) => IVarPut(__Usual.ToObject(control), property, value);

            // XValidFields runs before anything else, so a rejected form leaves every table
            // untouched and shows no further prompts from this method.
            if (!XValidFields())
            {
                return false;
            }

            // When adding, this value can be replaced further down by the next free account
            // number.
            nTemAccNo = (uint)Ctl(oTPTABMAS1.AccSLE, "Buffer");

            // The trimmed names are written back into the controls, so the duplicate search and
            // the stored name fields both see trimmed text.
            SetCtl(oTPTABMAS1.FNameSLE, "Buffer", AllTrim((string)Ctl(oTPTABMAS1.FNameSLE, "Buffer")));
            SetCtl(oTPTABMAS1.LNameSLE, "Buffer", AllTrim((string)Ctl(oTPTABMAS1.LNameSLE, "Buffer")));

            amsTemp1 = (string)Ctl(oTPTABMAS1.FNameSLE, "Buffer");
            amrTemp1 = (string)Ctl(oTPTABMAS1.LNameSLE, "Buffer");

            // nTemAccNo is unsigned, so the first test can only catch 0.
            if (nTemAccNo <= 0 || nTemAccNo >= 9999999)
            {
                ZipCodes.Functions.MsgBox(
                    "Invalid account number.  Must be a number from 1 to 9999999.",
                    Caption,
                    16u
                );
                // Focus goes back to the account field, and its tab is brought forward if another
                // tab is showing, so the user lands on the value to correct.
                Send(oTPTABMAS1.AccSLE, "SetFocus");
                if (oDCTABCONTROL.SelectedTab != (__Usual)SymbolTable._tabmas1)
                {
                    oDCTABCONTROL.SelectTab(SymbolTable._tabmas1);
                }

                return false;
            }

            // The similar-record search runs only when adding a new client.
            if (nEditMode == 0)
            {
                // Under NAME order the seek lands on the first row whose last name matches the
                // uppercased, trimmed surname. The loop then walks forward while the last name
                // still matches.
                oIvMaster.SetOrder("NAME");
                if ((bool)oIvMaster.Seek(AllTrim(Upper(amrTemp1)), false, false))
                {
                    // The walk ends at the first row with a different last name or at end of file,
                    // whichever comes first.
                    while (__StringEquals(Upper((string)oIvMaster.FIELDGET(SymbolTable._flast)), Upper(amrTemp1)) && !(bool)oIvMaster.EoF)
                    {
                        // A candidate has the same first name, compared in upper case, but a
                        // different account number, so the record being saved never matches
                        // itself.
                        if (__StringEquals(Upper((string)oIvMaster.FIELDGET(SymbolTable._ffirst)), Upper(amsTemp1)) &&
                            __Usual.__InexactNotEquals(oIvMaster.FIELDGET(SymbolTable._fano), nTemAccNo))
                        {
                            // The row's two phone fields are joined with "/". A form phone or fax
                            // text found inside that string counts as a match, as do the same
                            // first three ZIP characters. Example: fields "555-1234" and
                            // "555-9876" give "555-1234/555-9876", which contains a form phone of
                            // "555-1234".
                            amgTemp1 = AllTrim((string)(oIvMaster.FIELDGET(SymbolTable._ft1) + "/" + oIvMaster.FIELDGET(SymbolTable._ft2)));
                            if (Instr((string)Ctl(oTPTABMAS1.Phone1SLE, "CurrentText"), amgTemp1) ||
                                Instr((string)Ctl(oTPTABMAS1.Phone2SLE, "CurrentText"), amgTemp1) ||
                                Instr((string)Ctl(oTPTABMAS1.Phone3SLE, "CurrentText"), amgTemp1) ||
                                Instr((string)Ctl(oTPTABMAS1.FaxSLE, "CurrentText"), amgTemp1) ||
                                __StringEquals(SubStr3((string)Ctl(oTPTABMAS1.ZipSLE, "CurrentText"), 1, 3),
                                               SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fzip), 1, 3)))
                            {
                                // aTemp carries the message and the window caption as the two
                                // arguments YesNoBox expects.
                                aTemp = new __Usual[2];
                                aTemp[0] = "A Similar Record Found:\r\n\r\nAcc No:  " +
                                           LTrim(RTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fano), 7))) + "\r\nF.Name:  " +
                                           oIvMaster.FIELDGET(SymbolTable._ffirst) + "\r\n" + "L.Name:  " + oIvMaster.FIELDGET(SymbolTable._flast) + "\r\n" +
                                           "Phone 1:  " + oIvMaster.FIELDGET(SymbolTable._ft1) + "\r\n" + "Phone 2:  " +
                                           oIvMaster.FIELDGET(SymbolTable._ft2) + "\r\n" + "\r\n" + "Address 1:  " + oIvMaster.FIELDGET(SymbolTable._faddr1) + "\r\n" +
                                           "Address 2:  " + oIvMaster.FIELDGET(SymbolTable._faddr2) + "\r\n" + "City, State, Zip:  " +
                                           RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + " " + oIvMaster.FIELDGET(SymbolTable._fstate) + " " +
                                           RTrim((string)oIvMaster.FIELDGET(SymbolTable._fzip)) + "\r\n" + "\r\n" +
                                           "Do You Still Wish to Save This Entry?";
                                aTemp[1] = Caption;
                                // No cancels the whole save. Yes breaks out of the loop, so at
                                // most one similar record is ever shown.
                                if (!ZipCodes.Functions.YesNoBox(aTemp))
                                {
                                    return false;
                                }

                                break;
                            }
                        }

                        // Moves to the next row in NAME order.
                        oIvMaster.Skip();
                    }
                }
            }

            // Restore file list order
            oIvMaster.SetOrder("FILE");
            // Editing requires the account to exist under FILE order. This seek also places the
            // master table on the row that is locked and rewritten below.
            if (nEditMode == 1)
            {
                if (!(bool)oIvMaster.Seek(nTemAccNo, false, false))
                {
                    return false;
                }
            }

            // When adding, the loop repeats until the seek misses. Each hit proposes the bottom
            // row's account plus one. Example: 120 is taken and the bottom row holds 457, so 458
            // is offered; if accepted, 458 is sought again before it is used.
            if (nEditMode == 0)
            {
                while (true)
                {
                    if ((bool)oIvMaster.Seek(nTemAccNo, false, false))
                    {
                        nChange = nTemAccNo;
                        oIvMaster.GoBottom();
                        nTemAccNo = (uint)(oIvMaster.FIELDGET(SymbolTable._fano) + 1);
                        aTemp = new __Usual[2];
                        aTemp[0] =
                            "File number  " + AllTrim(Str2(nChange, 7)) +
                            " is either used by another user or you have selected an existing account number." +
                            "\r\n\r\n" + "Do you wish to go ahead and save this record with File Number " +
                            AllTrim(Str2(nTemAccNo, 7)) + "?";
                        aTemp[1] = Caption;
                        // On No, the proposed number is left in the account field and the save
                        // stops, so pressing save again tries that number.
                        if (!ZipCodes.Functions.YesNoBox(aTemp))
                        {
                            SetCtl(oTPTABMAS1.AccSLE, "Buffer", nTemAccNo);
                            Send(oTPTABMAS1.AccSLE, "SetFocus");
                            if (oDCTABCONTROL.SelectedTab != (__Usual)SymbolTable._tabmas1)
                            {
                                oDCTABCONTROL.SelectTab(SymbolTable._tabmas1);
                            }

                            return false;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Candidate information is checked only when FedCBX is ticked.
            if (__Usual.__InexactEquals(Ctl(oTPTABMAS3.FedCBX, "Checked"), true))
            {
                if (!XCheckCandInfo((string)Ctl(oTPTABMAS3.CandIDSLE, "Buffer"), (string)Ctl(oTPTABMAS3.OfficeSLE, "Value"), __Usual.__InexactEquals(Ctl(oTPTABMAS3.FedCBX, "Checked"), true) ? "F" : "N"))
                {
                    return false;
                }
            }

            // The only early return after this point, the demo limit, calls CanCloseWindow before
            // leaving, so the two calls stay paired.
            CannotCloseWindow();
            if (nEditMode == 0)
            {
                // With GLOlDEMO set, the table may hold at most 100 rows; the 100th and later
                // additions are refused.
                if (GLOlDEMO && oIvMaster.RecCount >= 100)
                {
                    ZipCodes.Functions.MsgBox(
                        "This is a demonstration program that does not allow the addition of any more records.",
                        "Cannot Add Records"
                    );
                    CanCloseWindow();
                    return false;
                }

                // A new row is appended and receives the account number, cKey and today's entry
                // date before the form fields are copied.
                oIvMaster.LockAppend();
                oIvMaster.FIELDPUT(SymbolTable._fano, nTemAccNo);
                oIvMaster.FIELDPUT(SymbolTable._fkey, cKey);
                oIvMaster.FIELDPUT(SymbolTable._fedate, Today());
                oIvMaster.XReplQ();
            }
            else
            {
                // When editing, the row found by the earlier seek is locked, with a label that
                // identifies this lock.
                oIvMaster.RecLock(__Usual._NIL, "Master Save 1");
            }

            //* * * * * * * * * * * This part added on 11/30/92, specifically for NJ  * * * * * * * * * * *

            oIvMaster.FIELDPUT(SymbolTable._flookup, XMakeName(
                (string)Ctl(oTPTABMAS1.PrefixSLE, "Buffer"),
                (string)Ctl(oTPTABMAS1.FNameSLE, "Buffer"),
                (string)Ctl(oTPTABMAS1.MNameSLE, "Buffer"),
                (string)Ctl(oTPTABMAS1.LNameSLE, "Buffer"),
                (string)Ctl(oTPTABMAS1.SuffixSLE, "Buffer"),
                40, 5
            ));
            // These name fields are stored exactly as typed. Only the lookup field above goes
            // through XMakeName.
            oIvMaster.FIELDPUT(SymbolTable._fpref, Ctl(oTPTABMAS1.PrefixSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._ffirst, Ctl(oTPTABMAS1.FNameSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fmiddle, Ctl(oTPTABMAS1.MNameSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._flast, Ctl(oTPTABMAS1.LNameSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fsuff, Ctl(oTPTABMAS1.SuffixSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fgreeting, Ctl(oTPTABMAS1.GreetingSLE, "Buffer"));
            // When a related client is set and its description control contains "*DECEASED", the
            // spouse control is emptied first, so both the form and the stored spouse field end up
            // blank.
            if (Ctl(oTPTABMAS1.RelatedSLE, "ClientNo") > 0 &&
                Instr("*DECEASED", (string)Ctl(Ctl(oTPTABMAS1.RelatedSLE, "DescCtrl"), "Buffer")))
            {
                SetCtl(oTPTABMAS1.SpouseSLE, "Buffer", Space(0));
            }

            oIvMaster.FIELDPUT(SymbolTable._fspouse, Ctl(oTPTABMAS1.SpouseSLE, "Buffer"));
            // At most one location field holds a value: a primary location wins and clears the
            // secondary, otherwise the secondary is kept, otherwise both are blanked.
            amfTemp1 = !Empty(Ctl(oTPTABMAS1.PrimaryLocSLE, "Buffer"));
            if (amfTemp1)
            {
                oIvMaster.FIELDPUT(SymbolTable._fploc, Ctl(oTPTABMAS1.PrimaryLocSLE, "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._fsloc, Space(0));
            }
            else if (!Empty(Ctl(oTPTABMAS1.SecondaryLocSLE, "Buffer")))
            {
                oIvMaster.FIELDPUT(SymbolTable._fploc, Space(0));
                oIvMaster.FIELDPUT(SymbolTable._fsloc, Ctl(oTPTABMAS1.SecondaryLocSLE, "Buffer"));
            }
            else
            {
                oIvMaster.FIELDPUT(SymbolTable._fploc, Space(0));
                oIvMaster.FIELDPUT(SymbolTable._fsloc, Space(0));
            }

            // Only the first character of each home/work selection is stored.
            oIvMaster.FIELDPUT(SymbolTable._fahw, SubStr3((string)Ctl(oTPTABMAS1.PrimaryHWSLE, "Buffer"), 1, 1));
            oIvMaster.FIELDPUT(SymbolTable._fehw, SubStr3((string)Ctl(oTPTABMAS1.SecondaryHWSLE, "Buffer"), 1, 1));
            oIvMaster.FIELDPUT(SymbolTable._faddr1, Ctl(oTPTABMAS1.Addr1SLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._faddr2, Ctl(oTPTABMAS1.Addr2SLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fcity, Ctl(oTPTABMAS1.CitySLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fstate, Ctl(oTPTABMAS1.StateSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fzip, Ctl(oTPTABMAS1.ZipSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fhano, Ctl(oTPTABMAS1.RelatedSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._ftitle, Ctl(oTPTABMAS1.PositionSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fcompany, Ctl(oTPTABMAS1.EmployerSLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._focc, Ctl(oTPTABMAS1.OccuSLE, "Buffer"));
            // The OccupationSLE buffer is stored only when OccuSLE is empty and OccupationSLE is
            // not; every other case stores OccuDSLE.
            if (Empty(Ctl(oTPTABMAS1.OccuSLE, "CurrentText")) && !Empty(Ctl(oTPTABMAS1.OccupationSLE, "CurrentText")))
            {
                oIvMaster.FIELDPUT(SymbolTable._foccu, Ctl(oTPTABMAS1.OccupationSLE, "Buffer"));
            }
            else
            {
                oIvMaster.FIELDPUT(SymbolTable._foccu, Ctl(oTPTABMAS1.OccuDSLE, "Buffer"));
            }

            amcTemp1 = "Are you sure you want to change the county?" + "\r\n\r\n" + "(If you answer NO, you'll also abandon any changes to the district, precinct and census info.)";

            // * lCountyWarn : Show a warning if the county has been changed
            // * lCountyChanged : Says county info has (perhaps) changed

            if (lCountyWarn && lCountyChanged && nEditMode == 1)
            {
                // amdTemp1 becomes true when the user answers No. The county and district fields
                // are then left as they were, and lCountyChanged is cleared so ChangeCounties is
                // skipped at the end. Without the warning conditions the county data is always
                // written.
                amdTemp1 = !ZipCodes.Functions.YesNoBox(amcTemp1, "Asking again");
            }
            else
            {
                amdTemp1 = false;
            }

            if (amdTemp1)
            {
                lCountyChanged = false;
            }
            else
            {
                oIvMaster.FIELDPUT(SymbolTable._fcounty, Ctl(oTPTABMAS2.CountySLE, "Buffer"));
                // Val turns the district texts into numbers before storing.
                oIvMaster.FIELDPUT(SymbolTable._fcong, Val((string)Ctl(oTPTABMAS2.CongSLE, "Buffer")));
                oIvMaster.FIELDPUT(SymbolTable._fsenate, Val((string)Ctl(oTPTABMAS2.SenateSLE, "Buffer")));
                oIvMaster.FIELDPUT(SymbolTable._fhouse, Val((string)Ctl(oTPTABMAS2.HouseSLE, "Buffer")));
                oIvMaster.FIELDPUT(SymbolTable._fmuntwp, Ctl(oTPTABMAS3.MunTwpSLE, "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._fward, Ctl(oTPTABMAS3.WardSLE, "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._fpct, Ctl(oTPTABMAS3.PrecinctSLE, "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._ftract, Ctl(oTPTABMAS3.TractSLE, "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._fblock, Ctl(oTPTABMAS3.BlockSLE, "Buffer"));
            }

            oIvMaster.FIELDPUT(SymbolTable._fparty, Ctl(oTPTABMAS2.PartySLE, "Buffer"));
            oIvMaster.FIELDPUT(SymbolTable._fsex, SubStr3((string)Ctl(oTPTABMAS2.SexSLE, "Buffer"), 1, 1));
            oIvMaster.FIELDPUT(SymbolTable._fssn, XFormatSSN((string)Ctl(oTPTABMAS2.SSNSLE, "Buffer")));
            oIvMaster.FIELDPUT(SymbolTable._fbranch, Ctl(oTPTABMAS2.BranchSLE, "BranchNo"));

            // The options field is ten characters: greeting flag, spouse flag, no-email, no-calls,
            // no-mail, then this five-character code. Example: empty greeting, no spouse, only
            // no-calls ticked and code "AB" give "   X AB   ". Empty greeting or spouse texts
            // store a space instead of the box state.
            amxTemp1 = PadR(Ctl(oTPTABMAS1.NoMailSLE, "Buffer"), 5, " ");
            amwTemp1 = Empty(Ctl(oTPTABMAS1.GreetingSLE, "CurrentText")) ? Space(1) : XLtoC((bool)Ctl(oTPTABMAS2.GreetingCBX, "Checked"));
            amwTemp1 = amwTemp1 + (Empty(Ctl(oTPTABMAS1.SpouseSLE, "CurrentText")) ? Space(1) : XLtoC((bool)Ctl(oTPTABMAS2.SpouseCBX, "Checked")));
            amwTemp1 = amwTemp1 + (__Usual.__InexactEquals(Ctl(oTPTABMAS1.NoEmailCBX, "Checked"), true) ? "X" : Space(1));
            amwTemp1 = amwTemp1 + (__Usual.__InexactEquals(Ctl(oTPTABMAS1.NoCallsCBX, "Checked"), true) ? "X" : Space(1));
            amwTemp1 = amwTemp1 + (__Usual.__InexactEquals(Ctl(oTPTABMAS1.NoMailCBX, "Checked"), true) ? "X" : Space(1));
            amwTemp1 = amwTemp1 + amxTemp1;
            oIvMaster.FIELDPUT(SymbolTable._foptions, amwTemp1);

            // The mail field keeps its characters from position 6 on and replaces the first five
            // with the padded Nixie1 code. Example: old "ABCDEFGH" and code "N1" give "N1   FGH".
            amrTemp3 = SubStr2((string)oIvMaster.FIELDGET(SymbolTable._fmail), 6);
            amrTemp2 = PadR(Ctl(oTPTABMAS1.Nixie1SLE, "Buffer"), 5, " ");
            oIvMaster.FIELDPUT(SymbolTable._fmail, amrTemp2 + amrTemp3);
            // Computed from the padded code before it is used at the end, where it clears the
            // spouse on the nRelated record.
            amdTemp8 = __StringEquals(amxTemp1, "NXD  ") && nRelated != 0;

            // The date text is year, then XMonth2Num's month text, then day, joined with no
            // separators.
            oIvMaster.FIELDPUT(SymbolTable._fdob, Ctl(oTPTABMAS2.YearSLE, "Buffer") + XMonth2Num((string)Ctl(oTPTABMAS2.MonthSLE, "Buffer")) + Ctl(oTPTABMAS2.DaySLE, "Buffer"));

            // Each of the twelve answers is padded or cut to exactly one character, so the poll
            // field is always twelve characters, with a space for an empty answer.
            amiTemp1 = PadR(Ctl(oTPTABMAS3.PQ1SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ2SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ3SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ4SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ5SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ6SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ7SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ8SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ9SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ10SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ11SLE, "Buffer"), 1, " ");
            amiTemp1 = amiTemp1 + PadR(Ctl(oTPTABMAS3.PQ12SLE, "Buffer"), 1, " ");
            oIvMaster.FIELDPUT(SymbolTable._fpoll, amiTemp1);
            // The address is split only when either line has text. SepAddr's seven parts are
            // stored uppercased.
            if (!Empty(Ctl(oTPTABMAS1.Addr1SLE, "Buffer") + Ctl(oTPTABMAS1.Addr2SLE, "Buffer")))
            {
                aAddr = SepAddr(
                    (string)Ctl(Ctl(TabMas1, "Addr1SLE"), "Buffer"),
                    (string)Ctl(Ctl(TabMas1, "Addr2SLE"), "Buffer")
                );
                oIvMaster.FIELDPUT(SymbolTable._fhousenum, Upper((string)aAddr[0]));
                oIvMaster.FIELDPUT(SymbolTable._fhsuffix, Upper((string)aAddr[1]));
                oIvMaster.FIELDPUT(SymbolTable._fstrdir, Upper((string)aAddr[2]));
                oIvMaster.FIELDPUT(SymbolTable._fstreet, Upper((string)aAddr[3]));
                oIvMaster.FIELDPUT(SymbolTable._fstrtype, Upper((string)aAddr[4]));
                oIvMaster.FIELDPUT(SymbolTable._fstrpost, Upper((string)aAddr[5]));
                oIvMaster.FIELDPUT(SymbolTable._fapt, Upper((string)aAddr[6]));
            }

            // * Save User Defined Controls Information:
            SaveUdefControl();

            oIvMaster.FIELDPUT(SymbolTable._fupdate, Today()); // * XReplQ() locks, XReplDT() unlocks and saves time, doc-date
            // The master row is committed and unlocked here, before later seeks on the same table
            // move off this row for the related-client updates.
            oIvMaster.XReplDT();
            oIvMaster.RecUnLockCommit();
            // * * * * * * * * * * * END OF PORTION FOR OH

            // * 11-Sep-93  Save Supplemental Info into camrecw.prg
            SaveSuppInfo();

            // * Save new notes or deletion of existing notes for this client
            if (AllTrim((string)Ctl(oTPTABMASNOTE.NoteMLE, "Buffer")) != cRNotePad)
            {
                // Notes are written only when the trimmed note text differs from cRNotePad.
                Startup.Functions.XSaveNotepad(Str2(nTemAccNo, 7), (XMultiLineEdit)__Usual.ToObject(oTPTABMASNOTE.NoteMLE), oIvNotePad, oIvMaster);
            }

            // * AAAA here we changethe Employer Notes File
            amdTemp1 = Empty(Ctl(oTPTABMAS1.EmpAddr1SLE, "Buffer") + Ctl(oTPTABMAS1.EmpAddr2SLE, "Buffer") + Ctl(oTPTABMAS1.EmpCitySLE, "Buffer") + Ctl(oTPTABMAS1.EmpStateSLE, "Buffer") + Ctl(oTPTABMAS1.EmpZipSLE, "Buffer") + Ctl(oTPTABMAS1.EMail2SLE, "Buffer"));
            // amdTemp1 now means every employer address and e-mail field is empty. An existing row
            // is then deleted; with data it is updated below, or appended when absent. With no row
            // and no data nothing is written.
            if ((bool)oIvMastr2.Seek(nTemAccNo, false, false))
            {
                oIvMastr2.RecLock();
                if (amdTemp1)
                {
                    oIvMastr2.Delete();
                    oIvMastr2.XReplDT();
                    oIvMastr2.RecUnLockCommit();
                }
            }
            else if (!amdTemp1)
            {
                oIvMastr2.LockAppend();
                oIvMastr2.FIELDPUT(SymbolTable._fano, nTemAccNo);
                oIvMastr2.XReplQ();
            }

            // Here the row is locked either by RecLock above, for an existing row, or by
            // LockAppend, for a new one.
            if (!amdTemp1)
            {
                oIvMastr2.FIELDPUT(SymbolTable._faddr1, Ctl(oTPTABMAS1.EmpAddr1SLE, "Buffer"));
                oIvMastr2.FIELDPUT(SymbolTable._faddr2, Ctl(oTPTABMAS1.EmpAddr2SLE, "Buffer"));
                oIvMastr2.FIELDPUT(SymbolTable._fcity, Ctl(oTPTABMAS1.EmpCitySLE, "Buffer"));
                oIvMastr2.FIELDPUT(SymbolTable._fstate, Ctl(oTPTABMAS1.EmpStateSLE, "Buffer"));
                oIvMastr2.FIELDPUT(SymbolTable._fzip, Ctl(oTPTABMAS1.EmpZipSLE, "Buffer"));
                oIvMastr2.FIELDPUT(SymbolTable._femail, XFixEmail((string)Ctl(oTPTABMAS1.EMail2SLE, "Buffer")));
                // Month-and-day fields are filled only when the secondary selection compares equal
                // to "Home"; otherwise both are blanked.
                if (__Usual.__InexactEquals(Ctl(oTPTABMAS1.SecondaryHWSLE, "Buffer"), "Home"))
                {
                    if (Val((string)Ctl(oTPTABMAS2.Day1SLE, "Buffer")) > 0)
                    {
                        // A positive day is left-padded with "0", so "7" becomes "07"; zero or
                        // non-numeric text stores two spaces.
                        amsTemp1 = PadL(AllTrim((string)Ctl(oTPTABMAS2.Day1SLE, "Buffer")), 2, "0");
                    }
                    else
                    {
                        amsTemp1 = Space(2);
                    }

                    oIvMastr2.FIELDPUT(SymbolTable._fday1, XMonth2Num((string)Ctl(oTPTABMAS2.Month1SLE, "Buffer")) + amsTemp1);
                    if (Val((string)Ctl(oTPTABMAS2.Day2SLE, "Buffer")) > 0)
                    {
                        amhTemp1 = PadL(AllTrim((string)Ctl(oTPTABMAS2.Day2SLE, "Buffer")), 2, "0");
                    }
                    else
                    {
                        amhTemp1 = Space(2);
                    }

                    oIvMastr2.FIELDPUT(SymbolTable._fday2, XMonth2Num((string)Ctl(oTPTABMAS2.Month2SLE, "Buffer")) + amhTemp1);
                }
                else
                {
                    oIvMastr2.FIELDPUT(SymbolTable._fday1, Space(0));
                    oIvMastr2.FIELDPUT(SymbolTable._fday2, Space(0));
                }

                // * 5-nov-92 to add Nixie code
                amrTemp1 = SubStr2((string)oIvMastr2.FIELDGET(SymbolTable._fmail), 6);
                // The same five-character splice as on the master mail field, here with the Nixie2
                // code. amrTemp1 no longer holds the last name at this point.
                amrTemp2 = PadR(Ctl(oTPTABMAS1.Nixie2SLE, "Buffer"), 5, " ");
                oIvMastr2.FIELDPUT(SymbolTable._fmail, amrTemp2 + amrTemp1);
                oIvMastr2.XReplDT();
                oIvMastr2.RecUnLockCommit();
            }

            // Phones and social data are saved after the master and employer rows.
            SavePhones(); // * 12-24-94  moved from camrecw.prg
            SaveSocial(); // * 06-May-96  Added the function
                          // * AAAA here we changethe Doc/Ksh File
            if ((bool)oIvDocKsh.Seek(Str2(nTemAccNo, 7), false, false))
            {
                // The folder row is keyed by the account as seven-character Str2 text. An existing
                // row is deleted when the folder field is empty, otherwise set to type "D" with
                // the folder text. A missing row is appended only when a folder is entered.
                oIvDocKsh.RecLock();
                if (Empty(Ctl(oTPTABMASDOCS.FolderSLE, "Buffer")))
                {
                    oIvDocKsh.Delete();
                }
                else
                {
                    oIvDocKsh.FIELDPUT(SymbolTable._ftip, "D");
                    oIvDocKsh.FIELDPUT(SymbolTable._fdesc, Ctl(oTPTABMASDOCS.FolderSLE, "Buffer"));
                }

                oIvDocKsh.XReplDT();
                oIvDocKsh.RecUnLockCommit();
            }
            else if (!Empty(Ctl(oTPTABMASDOCS.FolderSLE, "Buffer")))
            {
                oIvDocKsh.LockAppend();
                oIvDocKsh.FIELDPUT(SymbolTable._fano, nTemAccNo);
                oIvDocKsh.FIELDPUT(SymbolTable._ftip, "D");
                oIvDocKsh.FIELDPUT(SymbolTable._fdesc, Ctl(oTPTABMASDOCS.FolderSLE, "Buffer"));
                oIvDocKsh.XReplQ();
                oIvDocKsh.RecUnLockCommit();
            }

            // Links change only when the related account differs from nRelated. The new related
            // record is pointed at this account, and the old one is cleared only if it still
            // points back here.
            if (__Usual.__InexactNotEquals(nRelated, Ctl(Ctl(TabMas1, "RelatedSLE"), "Buffer")))
            {
                if (Ctl(oTPTABMAS1.RelatedSLE, "Buffer") > 0)
                {
                    if ((bool)oIvMaster.Seek(Ctl(oTPTABMAS1.RelatedSLE, "Buffer"), false, false))
                    {
                        oIvMaster.RecLock(__Usual._NIL, "Master Save 2");
                        oIvMaster.FIELDPUT(SymbolTable._fhano, nTemAccNo);
                        oIvMaster.XReplDT();
                        oIvMaster.RecUnLockCommit();
                    }
                }

                if (nRelated != 0)
                {
                    if ((bool)oIvMaster.Seek(nRelated, false, false) && __Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fhano), nTemAccNo))
                    {
                        oIvMaster.RecLock(__Usual._NIL, "Master Save 3");
                        oIvMaster.FIELDPUT(SymbolTable._fhano, 0);
                        oIvMaster.XReplDT();
                        oIvMaster.RecUnLockCommit();
                    }
                }
            }

            // County follow-up runs only when editing and only if the user kept the county change.
            if (lCountyChanged && nEditMode == 1)
            {
                ChangeCounties();
            }

            // Clears the spouse of the nRelated record when that spouse is not already empty.
            if (amdTemp8)
            {
                if ((bool)oIvMaster.Seek(nRelated, false, false))
                {
                    if (!Empty(oIvMaster.FIELDGET(SymbolTable._fspouse)))
                    {
                        oIvMaster.RecLock();
                        oIvMaster.FIELDPUT(SymbolTable._fspouse, Space(0));
                        oIvMaster.XReplDT();
                        oIvMaster.RecUnLockCommit();
                    }
                }
            }

            CanCloseWindow();
            // The parent window is told of the new account when adding, or asked to renew when
            // editing and lActionCall is set.
            if (nEditMode == 0)
            {
                Send(new __Usual((object)oParentWD), "NewClientAdded", nTemAccNo);
            }
            else if (lActionCall)
            {
                Send(new __Usual((object)oParentWD), "ReNewWindow");
            }

            return true;
        }
    }

    #endregion
