/*
 * Merges one parsed CSV row into the record source passed as oServer. AddChCSV either appends a
 * record under the next file number or merges the row into the current record, keeping stored
 * values in some fields and overwriting them in others. Both paths then pass the file number,
 * county, source number and row to ReplSuppt, write back any positive counters it returns, and
 * commit with XReplDT. When nAdd is 1, the commit happens only if a field snapshot taken before
 * the merge differs from the record afterwards.
 */
using XSharp;
using Functions = WindowCommands.Functions;
using ZipCodes;
using RtFunctions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;
using HelperFunctions = ZipCodes.Functions;

    public partial class MergeFrom : MergeImport
    {
        /// <summary>
        /// Arguments arrive positionally as nAdd (0 appends, any other value merges into the
        /// current record), oServer (the target record source), cKey (the record kind, where "1"
        /// reads personal fields) and aTemArr (the parsed row).
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "nAdd", "oServer", "cKey", "aTemArr" })]
        public virtual __Usual AddChCSV(params __Usual[] args)
        {
            // Missing trailing arguments become NIL instead of raising an index error, so a short
            // call still reaches the body.
            int argCount = args == null ? 0 : args.Length;
            __Usual nAdd = argCount < 1 ? __Usual._NIL : args[0];
            __Usual oServer = argCount < 2 ? __Usual._NIL : args[1];
            __Usual cKey = argCount < 3 ? __Usual._NIL : args[2];
            __Usual aTemArr = argCount < 4 ? __Usual._NIL : args[3];

            // Column positions are 1-based, so position 1 reads aTemArr element 0.
            __Usual Column(int position) => ((IIndexer)aTemArr)[position - 1];

            // Each field starts empty so that fields the chosen branch never sets (for example
            // _geo1 to _geo3 when cKey is not "1") are written as empty strings.
            string _filenum = "";
            string _srcnum = "";
            string _company = "";
            string _prefix = "";
            string _firstname = "";
            string _MName = "";
            string _lastname = "";
            string _suffix = "";
            string _personal = "";
            string _address1 = "";
            string _address2 = "";
            string _rcity = "";
            string _itemcode = "";
            string _occupation = "";
            string _empl = "";
            string _email = "";
            string _phone1 = "";
            string _phone2 = "";
            string _phone3 = "";
            string _fax = "";
            string _rcounty = "";
            string _geo1 = "";
            string _geo2 = "";
            string _geo3 = "";

            // The source number is trimmed and then left-padded to seven characters, so "  42 "
            // becomes "     42".
            _srcnum = RtFunctions.PadL(CoreFunctions.AllTrim((string)Column(Functions.A_FILENUM)), 7, " ");
            _prefix = (string)Column(Functions.A_PREFIX);
            _firstname = (string)Column(Functions.A_FIRSTNAME);
            _lastname = (string)Column(Functions.A_LASTNAME);
            _suffix = (string)Column(Functions.A_SUFFIX);
            _personal = (string)Column(Functions.A_PERSONAL);
            _address1 = (string)Column(Functions.A_ADDRESS1);
            _address2 = (string)Column(Functions.A_ADDRESS2);
            _rcity = (string)Column(Functions.A_RCITY);
            // Every phone and fax value goes through XFixPhone before it is compared with stored
            // values or written.
            _phone1 = HelperFunctions.XFixPhone((string)Column(Functions.A_PHONE1));
            _phone2 = HelperFunctions.XFixPhone((string)Column(Functions.A_PHONE2));
            _phone3 = HelperFunctions.XFixPhone((string)Column(Functions.A_PHONE3));
            _fax = HelperFunctions.XFixPhone((string)Column(Functions.A_FAX));
            _rcounty = (string)Column(Functions.A_RCOUNTY);

            ushort _c_con = 0;
            ushort _c_sen = 0;
            ushort _c_hou = 0;
            __Date _timp;
            __Array _ArrF1;
            __Array _ArrF2 = null;
            // The ZIP lookup uses only the first five characters of the ZIP column.
            __Array _zipdata = HelperFunctions.AZipFind(CoreFunctions.SubStr3((string)Column(Functions.A_ZIP5), 1, 5));
            bool _match = false; //in case file already contains infomation we will want to match it up if a new name was found 
            // A non-empty ZIP result replaces the county read from the row and supplies the three
            // district numbers. With no result, the county stays as read and the districts stay 0.
            if (!RtFunctions.Empty(_zipdata))
            {
                _rcounty = (string)_zipdata[2];
                _c_con = (ushort)_zipdata[4];
                _c_sen = (ushort)_zipdata[5];  //state senate district
                _c_hou = (ushort)_zipdata[6];
            }

            _occupation = (string)Column(Functions.A_OCCUPATION);
            _email = (string)Column(Functions.A_EMAILADDR);
            // The item code is kept only when the type column compares inexactly equal to "M".
            // Otherwise it is blank, which later lets the merge path derive a code from the
            // occupation.
            if (__Usual.__InexactEquals(Column(Functions.A_TYPE), "M"))
            {
                _itemcode = (string)Column(Functions.A_ITEMCODE);
            }
            else
            {
                _itemcode = CoreFunctions.Space(0);
            }
            // A date containing "/" is parsed with CToD, which follows the current date format.
            // Any other text is read as a compact date string by SToD.
            if (CoreFunctions.Instr("/", (string)Column(Functions.A_ITEMDATE)))
            {
                _timp = RtFunctions.CToD((string)Column(Functions.A_ITEMDATE));
            }
            else
            {
                _timp = RtFunctions.SToD((string)Column(Functions.A_ITEMDATE));
            }

            // Key "1" takes middle name, geography and employer from the row and leaves company
            // blank. Any other key takes company from the row and blanks middle name and employer.
            if (__Usual.__InexactEquals(cKey, "1"))
            {
                _company = CoreFunctions.Space(0);
                _MName = (string)Column(Functions.A_MNAME);
                _geo1 = (string)Column(Functions.A_GEO1);
                _geo2 = (string)Column(Functions.A_GEO2);
                _geo3 = (string)Column(Functions.A_GEO3);
                _empl = (string)Column(Functions.A_EMPLOYER);
                // With work addresses enabled and an employer present, a lone first phone is moved
                // to the second slot. Phone 1 "5551234" with phone 2 empty ends as phone 1 "" and
                // phone 2 "5551234".
                if (lWorkAddr && !RtFunctions.Empty(_empl))
                {
                    if (RtFunctions.Empty(_phone2) && !RtFunctions.Empty(_phone1))
                    {
                        _phone2 = _phone1;
                        _phone1 = CoreFunctions.Space(0);
                    }
                }
            }
            else
            {
                _company = (string)Column(Functions.A_COMPANY);
                _MName = CoreFunctions.Space(0);
                _empl = CoreFunctions.Space(0);
            }

            // The twelve text fields are packed into one array so that LowCaseFields can change
            // them in place.
            if (lCllC)
            {
                __Usual[] lowerArgs = new __Usual[]
                {
                    (__Usual)_prefix,
                    (__Usual)_firstname,
                    (__Usual)_MName,
                    (__Usual)_lastname,
                    (__Usual)_suffix,
                    (__Usual)_personal,
                    (__Usual)_company,
                    (__Usual)_address1,
                    (__Usual)_address2,
                    (__Usual)_rcity,
                    (__Usual)_occupation,
                    (__Usual)_empl
                };
                // The read-back below depends on the same index order as the array above, so any
                // field added to the array needs a matching read-back.
                LowCaseFields(lowerArgs);
                _prefix = (string)lowerArgs[0];
                _firstname = (string)lowerArgs[1];
                _MName = (string)lowerArgs[2];
                _lastname = (string)lowerArgs[3];
                _suffix = (string)lowerArgs[4];
                _personal = (string)lowerArgs[5];
                _company = (string)lowerArgs[6];
                _address1 = (string)lowerArgs[7];
                _address2 = (string)lowerArgs[8];
                _rcity = (string)lowerArgs[9];
                _occupation = (string)lowerArgs[10];
                _empl = (string)lowerArgs[11];
            }

            // Append path. The new file number is one more than the file number of the last record
            // in FILE order.
            if (__Usual.__InexactEquals(nAdd, 0))
            {
                RtFunctions.Send(oServer, "SetOrder", "FILE");
                RtFunctions.Send(oServer, "GoBottom");
                // The number is formatted to seven characters, so a last file number of 1234
                // yields "   1235". Val turns it back into 1235 for the _fano field.
                _filenum = RtFunctions.Str2((__Float)(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fano) + 1), 7);
                // The file number has to be read before the append, because afterwards the record
                // position is the new, empty record.
                RtFunctions.Send(oServer, "NoLockAppend");
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fkey, cKey);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fano, RtFunctions.Val(_filenum));
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fpref, _prefix);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ffirst, _firstname);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fmiddle, _MName);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._flast, _lastname);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fsuff, _suffix);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fgreeting, _personal);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._faddr1, _address1);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._faddr2, _address2);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcity, _rcity);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fstate, Column(Functions.A_RSTATE));
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fzip, Column(Functions.A_ZIP5));
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ft1, _phone1);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ft2, _phone2);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ft3, _phone3);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ffax, _fax);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, _rcounty);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fmuntwp, _geo1);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fward, _geo2);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fpct, _geo3);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fupdate, _timp);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fedate, dToday);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fhouse, _c_hou);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fsenate, _c_sen);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcong, _c_con);
                // Instr here tests whether cKey occurs within "15", so keys "1", "5" and "15" get
                // a 40-character name lookup. Other keys use the company as the lookup.
                if (CoreFunctions.Instr((string)cKey, "15"))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._flookup, HelperFunctions.XMakeName(_prefix, _firstname, _MName, _lastname, _suffix, 40, 5));  //partial
                }
                else
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._flookup, _company);
                }
                // Employer and title are written when either one is non-empty, because their
                // concatenation is tested.
                if (!RtFunctions.Empty(Column(Functions.A_TITLE) + (__Usual)_empl))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcompany, _empl);
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ftitle, Column(Functions.A_TITLE));
                    // The "W" flag is set in _fahw only when neither _fahw nor _fehw already
                    // contains "W", so an existing flag in either field is left alone.
                    if (lWorkAddr && !CoreFunctions.Instr("W", (string)(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fahw) + RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fehw))))
                    {
                        RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fahw, "W");
                    }
                }
                // On the append path this xReplQ comes before the supplementary counters and the
                // final XReplDT.
                RtFunctions.Send(oServer, "xReplQ");
            }
            else
            {
                // Merge path. A snapshot of the current field values is taken before any change so
                // that the nAdd = 1 branch at the end can tell whether anything changed.
                _ArrF2 = HelperFunctions.dbFldArr((XUseFile)__Usual.ToObject(oServer));
                // City, state, ZIP and both address lines are always overwritten with the row's
                // values, even when the row's values are empty.
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcity, Column(Functions.A_RCITY));
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fstate, Column(Functions.A_RSTATE));
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fzip, Column(Functions.A_ZIP5));
                // On this path the file number comes from the existing record and is not
                // incremented.
                _filenum = RtFunctions.Str2((__Float)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fano), 7);
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._faddr1, Column(Functions.A_ADDRESS1));
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._faddr2, Column(Functions.A_ADDRESS2));
                // Phones 1 and 2 only fill empty slots. Phone 3 and fax below replace any
                // different stored value, as long as the new value is non-empty.
                if (RtFunctions.Empty(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._ft1)) && !RtFunctions.Empty(_phone1))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ft1, _phone1);
                }
                if (RtFunctions.Empty(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._ft2)) && !RtFunctions.Empty(_phone2))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ft2, _phone2);
                }
                if (__Usual.__InexactNotEquals(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._ft3), _phone3) && !RtFunctions.Empty(_phone3))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ft3, _phone3);
                }
                if (__Usual.__InexactNotEquals(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._ffax), _fax) && !RtFunctions.Empty(_fax))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ffax, _fax);
                }
                // For prefix, first name, middle name and suffix, either the row's value is
                // written and _match is set, or the local variable takes the stored value. Either
                // way, the variables hold the merged name that the lookup rebuild after this block
                // uses.
                if (RtFunctions.Empty(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fpref)) && !RtFunctions.Empty(_prefix))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fpref, _prefix);
                    _match = true;
                }
                else
                {
                    _prefix = CoreFunctions.RTrim((string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fpref));
                }
                if (RtFunctions.Empty(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fgreeting)) && !RtFunctions.Empty(Column(Functions.A_PERSONAL)))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fgreeting, Column(Functions.A_PERSONAL));
                }
                // The longer trimmed first name wins. A stored "J" is replaced by "John", while a
                // stored "John" is kept over "J". A tie also keeps the stored value.
                if (CoreFunctions.SLen(CoreFunctions.RTrim((string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._ffirst))) < CoreFunctions.SLen(CoreFunctions.RTrim(_firstname)))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ffirst, _firstname);
                    _match = true;
                }
                else
                {
                    _firstname = CoreFunctions.RTrim((string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._ffirst));
                }
                // A stored county takes precedence. The local _rcounty follows it because it is
                // passed on to ReplSuppt.
                if (!RtFunctions.Empty(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fcounty)))
                {
                    _rcounty = (string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fcounty);
                }
                else
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, _rcounty);
                }
                // The update date is replaced only when the row's date is later than the stored
                // one.
                if (_timp > (__Date)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fupdate))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fupdate, _timp);
                }
                // The last name is never overwritten. The stored value is used only so that the
                // rebuilt lookup matches the record.
                _lastname = CoreFunctions.RTrim((string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._flast));
                if (RtFunctions.Len(CoreFunctions.RTrim((string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fmiddle))) < RtFunctions.Len(CoreFunctions.RTrim(_MName)))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fmiddle, _MName);
                    _match = true;
                }
                else
                {
                    _MName = CoreFunctions.RTrim((string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fmiddle));
                }
                // The suffix is written, and _match is set, whenever the stored suffix is empty,
                // even when the row's suffix is also empty.
                if (RtFunctions.Empty(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fsuff)))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fsuff, _suffix);
                    _match = true;
                }
                else
                {
                    _suffix = CoreFunctions.RTrim((string)RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fsuff));
                }
                // The geography fields are written together only when all three stored values are
                // empty, so a partly filled set is kept as it is.
                if (RtFunctions.Empty(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fmuntwp) + RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fward) + RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fpct)))
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fmuntwp, _geo1);
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fward, _geo2);
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fpct, _geo3);
                }
                // Employer and title are updated separately, and each is updated only when the
                // row's value differs from the stored one and is not empty.
                if (!RtFunctions.Empty(Column(Functions.A_TITLE) + (__Usual)_empl))
                {
                    if (__Usual.__InexactNotEquals(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fcompany), _empl))
                    {
                        if (!RtFunctions.Empty(_empl))
                        {
                            RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcompany, _empl);
                        }
                    }
                    if (__Usual.__InexactNotEquals(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._ftitle), Column(Functions.A_TITLE)))
                    {
                        if (!RtFunctions.Empty(Column(Functions.A_TITLE)))
                        {
                            RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._ftitle, Column(Functions.A_TITLE));
                        }
                    }
                    if (lWorkAddr && !CoreFunctions.Instr("W", (string)(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fahw) + RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._fehw))))
                    {
                        RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fahw, "W");
                    }
                }
                // The stored item code and occupation are updated under the same rule: the row's
                // value must differ and be non-empty.
                if (!RtFunctions.Empty(string.Concat(_itemcode, _occupation)))
                {
                    if (__Usual.__InexactNotEquals(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._focc), _itemcode))
                    {
                        if (!RtFunctions.Empty(_itemcode))
                        {
                            RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._focc, _itemcode);
                        }
                    }
                    if (__Usual.__InexactNotEquals(RtFunctions.Send(oServer, "FIELDGET", FieldSymbols._foccu), _occupation))
                    {
                        if (!RtFunctions.Empty(_occupation))
                        {
                            // With no item code from the row, the code is looked up in oIvComKsh
                            // by the upper-cased occupation. It is written only when the seek
                            // finds a match.
                            if (RtFunctions.Empty(_itemcode))
                            {
                                oIvComKsh.SetOrder("OccuDesc");
                                if ((bool)oIvComKsh.Seek(CoreFunctions.Upper(_occupation), false, false))
                                {
                                    _itemcode = (string)oIvComKsh.FIELDGET(FieldSymbols._fcode);
                                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._focc, _itemcode);
                                }
                                // The order is set back to "CODE" whether or not the seek matched,
                                // for other code that uses oIvComKsh.
                                oIvComKsh.SetOrder("CODE");
                            }
                            RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._foccu, _occupation);
                        }
                    }
                }
                // Email goes to oIvMaster, not to oServer, and only on the merge path. An empty
                // stored email is simply filled.
                if (!RtFunctions.Empty(_email))
                {
                    if (RtFunctions.Empty(oIvMaster.FIELDGET(FieldSymbols._femail)))
                    {
                        oIvMaster.FIELDPUT(FieldSymbols._femail, _email);
                    }
                    else if (CoreFunctions.Upper((string)oIvMaster.FIELDGET(FieldSymbols._femail)) != CoreFunctions.Upper(_email))
                    {
                        // A different email (compared case-insensitively) goes into oIvMastr2
                        // under the same file number. A record for that number is appended first
                        // if the seek finds none.
                        if (!(bool)oIvMastr2.Seek(RtFunctions.Val(_filenum), false, false))
                        {
                            oIvMastr2.NoLockAppend();
                            oIvMastr2.FIELDPUT(FieldSymbols._fano, RtFunctions.Val(_filenum));
                            oIvMastr2.XReplQ();
                        }
                        oIvMastr2.FIELDPUT(FieldSymbols._femail, _email);
                        oIvMastr2.XReplDT();
                    }
                }
            }

            // _match can only be set on the merge path. When it is set for key "1", "5" or "15",
            // the lookup is rebuilt at 50 characters from the merged name parts.
            if (_match && CoreFunctions.Instr((string)cKey, "15"))
            {
                RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._flookup, HelperFunctions.XMakeName(_prefix, _firstname, _MName, _lastname, _suffix, 50, 5));  //full length
            }

            int _frecpt = 0;
            int _fworker = 0;
            int _fcontact = 0;
            int _flist = 0;
            // ReplSuppt receives its arguments by position. Elements 3 to 6 carry the four
            // counters in and out, and element 0 is a null placeholder.
            __Usual[] supptArgs = new __Usual[]
            {
                new __Usual((object)null),
                RtFunctions.Val(_filenum),
                _rcounty,
                (__Usual)_frecpt,
                (__Usual)_fworker,
                (__Usual)_fcontact,
                (__Usual)_flist,
                _srcnum,
                aTemArr
            };
            // The counters are read back from the array after the call, so ReplSuppt reports its
            // results by changing those elements.
            ReplSuppt(supptArgs);
            _frecpt = (int)supptArgs[3];
            _fworker = (int)supptArgs[4];
            _fcontact = (int)supptArgs[5];
            _flist = (int)supptArgs[6];

            // Only positive counters are written, so a zero result never clears a value already
            // stored in the record.
            if (_frecpt + _fcontact + _flist + _fworker > 0)
            {
                if (_frecpt > 0)
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._frecpt, _frecpt);
                }
                if (_fcontact > 0)
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fcontact, _fcontact);
                }
                if (_flist > 0)
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._flist, _flist);
                }
                if (_fworker > 0)
                {
                    RtFunctions.Send(oServer, "FIELDPUT", FieldSymbols._fworker, _fworker);
                }
            }
            // When nAdd is 1, the record is committed only if its field values differ from the
            // snapshot taken before the merge.
            if (__Usual.__InexactEquals(nAdd, 1))
            {
                _ArrF1 = HelperFunctions.dbFldArr((XUseFile)__Usual.ToObject(oServer));
                // _ArrF2 is always filled here, because any nAdd other than 0 went through the
                // merge path that takes the snapshot.
                if (!HelperFunctions.ACompare(_ArrF2, _ArrF1))
                {
                    RtFunctions.Send(oServer, "XReplDT");
                }
            }
            else
            {
                // nAdd 0, and any value other than 1, commits unconditionally. On the append path
                // this follows the earlier xReplQ.
                RtFunctions.Send(oServer, "XReplDT");
            }
            // The method always returns NIL; its results exist only as changes to the record
            // sources.
            return __Usual._NIL;
        }
    }
