/*
 * Builds the receipt export rows for one transaction. CalRecpt reads the current row of the passed
 * transaction server and looks up the contributor on oMaster, or on oMastr2 for a treasurer. It
 * classifies that party as IND, COM or OTH. For transaction types such as EA or CX, the first
 * party moves into the intermediary fields and the party keyed by the oano2 value takes its place.
 * It appends one SPLT row to oCalSplit per entry returned by ElecToDate, then one RCPT row to
 * oCalRecpt, and leaves oServer on the record it started on.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using XSharp.RDD;
using XSharp.RDD.Enums;
using XSharp.RT;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class CalPrintBase : StateRepPrint
{
    /// <summary>
    /// Takes up to six positional arguments in x; any argument not passed is NIL. oServer must be
    /// positioned on the transaction to export, and the instance's oMaster, oMastr2, oCalSplit,
    /// oCalRecpt and nClient must already be set up. The result is always NIL. The real output is
    /// the appended rows plus the write-back of the third, fifth and sixth arguments in the finally
    /// block.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cSchedule", "nAmount", "nYTDAmt", "oServer", "MXREFSCHNM", "MXREFMATCH" })]
    public virtual __Usual CalRecpt(params __Usual[] x)
    {
        // A null argument array counts as zero arguments, so every parameter below falls back to
        // NIL instead of indexing a null array.
        int argCount = x != null ? x.Length : 0;
        __Usual cSchedule = argCount >= 1 ? x[0] : __Usual._NIL;
        __Usual nAmount = argCount >= 2 ? x[1] : __Usual._NIL;
        // The third argument, named nYTDAmt in the attribute, is the year-to-date amount that is
        // later written to cum_ytd.
        __Usual yAmount = argCount >= 3 ? x[2] : __Usual._NIL;
        __Usual oServer = argCount >= 4 ? x[3] : __Usual._NIL;
        __Usual stSchedule = argCount >= 5 ? x[4] : __Usual._NIL;
        __Usual stMatchFec = argCount >= 6 ? x[5] : __Usual._NIL;
        try
        {
            string sKeyType = "";
            __Array multi;
            uint nRecNo;
            uint i;
            // Holds the value of the trans field. Both the SPLT and RCPT rows write it out as
            // their tran_id text, not as an amount.
            uint lnetamount;
            string sType = "";
            string sOrder = "";
            uint nId;
            string cmteid = "";
            string areq = "";
            string sDate = "";
            string lastname = "";
            string firstname = "";
            string prefix = "";
            string suffix = "";
            string addr1 = "";
            string addr2 = "";
            string city = "";
            string state = "";
            string zip = "";
            string employer = "";
            string occupation = "";
            string selfemp = "";
            string dateThru = "";
            string descript = "";
            string stateId = "";
            string b_last = "";
            string b_first = "";
            string b_prefix = "";
            string b_addr1 = "";
            string b_addr2 = "";
            string b_city = "";
            string b_state = "";
            string b_zip = "";
            string a_last = "";
            string a_first = "";
            string a_prefix = "";
            string a_suffix = "";
            string a_addr1 = "";
            string a_addr2 = "";
            string a_city = "";
            string a_state = "";
            string a_zip = "";
            string indemp = "";
            string indocp = "";
            string indselfp = "";
            string a_stateId = "";

            // The defaults are a year-to-date amount of 0, a two-space cross-reference schedule
            // and a one-space match flag. The finally block copies them back into x, so the
            // caller's array sees the defaulted values.
            RT.Default(ref yAmount, 0);
            RT.Default(ref stSchedule, Core.Space(2));
            RT.Default(ref stMatchFec, Core.Space(1));

            // The starting record number is kept so the CX branch can return oServer to this row
            // after it seeks on another order.
            nRecNo = (uint)RT.IVarGet(__Usual.ToObject(oServer), "Recno");
            lnetamount = (uint)RT.__InternalSend(oServer, "FIELDGET", FormSymbols._otrans);
            // DToS turns the transaction date into an eight-character yyyymmdd string, which is
            // the form rcpt_date receives.
            sDate = RT.DToS((__Date)RT.__InternalSend(oServer, "FIELDGET", FormSymbols._odate));
            sType = (string)RT.__InternalSend(oServer, "FIELDGET", FormSymbols._otype);
            // nId keys the second party used by EA/CX transactions. For CX it is also the key
            // passed to ElecToDate.
            nId = (uint)RT.__InternalSend(oServer, "FIELDGET", FormSymbols._oano2);
            // cmteid is the key sought on the TRANS order in the CX branch to find the date_thru
            // value.
            cmteid = (string)RT.__InternalSend(oServer, "FIELDGET", FormSymbols._ochild);
            // Every party field starts empty, so a branch that fills only some of them leaves the
            // rest blank in the output row.
            lastname = Core.Space(0);
            firstname = Core.Space(0);
            prefix = Core.Space(0);
            suffix = Core.Space(0);
            addr1 = Core.Space(0);
            addr2 = Core.Space(0);
            city = Core.Space(0);
            state = Core.Space(0);
            zip = Core.Space(0);
            employer = Core.Space(0);
            occupation = Core.Space(0);
            selfemp = Core.Space(0);
            dateThru = Core.Space(0);
            b_last = Core.Space(0);
            b_first = Core.Space(0);
            b_prefix = Core.Space(0);
            b_addr1 = Core.Space(0);
            b_addr2 = Core.Space(0);
            b_city = Core.Space(0);
            b_state = Core.Space(0);
            b_zip = Core.Space(0);
            a_last = Core.Space(0);
            a_first = Core.Space(0);
            a_prefix = Core.Space(0);
            a_suffix = Core.Space(0);
            a_addr1 = Core.Space(0);
            a_addr2 = Core.Space(0);
            a_city = Core.Space(0);
            a_state = Core.Space(0);
            a_zip = Core.Space(0);
            indemp = Core.Space(0);
            indocp = Core.Space(0);
            indselfp = Core.Space(0);
            a_stateId = Core.Space(0);
            // The description is copied only for schedule "C ", matched with the runtime's inexact
            // comparison. Every other schedule writes an empty ctrib_dscr.
            if (__Usual.__InexactEquals(cSchedule, "C "))
            {
                descript = (string)RT.__InternalSend(oServer, "FIELDGET", FormSymbols._ocommnt);
            }
            else
            {
                descript = "";
            }
            // If the client is not found, oMaster is positioned by a seek on key 0 instead. That
            // seek's result is not checked, so the reads below come from wherever it lands.
            if (!(bool)((DataServer)oMaster).Seek(nClient, false, false))
            {
                ((DataServer)oMaster).Seek(0);
            }
            sKeyType = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fkey);
            // Instr is true when sKeyType occurs inside "15", for example "1", "5" or "15". Those
            // key types are treated as individuals.
            if (Core.Instr(sKeyType, "15"))
            {
                areq = "IND";
                lastname = (string)((DataServer)oMaster).FIELDGET(FormSymbols._flast);
                // Joins the trimmed first name and the left-trimmed middle name with one space.
                // For example, "ANN  " and " B" give "ANN B".
                firstname = Core.Trim((string)((DataServer)oMaster).FIELDGET(FormSymbols._ffirst)) + " " + Core.LTrim((string)((DataServer)oMaster).FIELDGET(FormSymbols._fmiddle));
                prefix = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fpref);
                suffix = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fsuff);
                // XCAddr fills the shared C_ADDR1 to C_ZIP values from oMaster. It must run before
                // they are read, because they hold whatever the last call left there.
                ZipCodes.Functions.XCAddr(oMaster, "H");
                addr1 = ZipCodes.Functions.C_ADDR1;
                addr2 = ZipCodes.Functions.C_ADDR2;
                city = ZipCodes.Functions.C_CITY;
                state = ZipCodes.Functions.C_STATE;
                zip = ZipCodes.Functions.C_ZIP;
                occupation = (string)((DataServer)oMaster).FIELDGET(FormSymbols._foccu);
                // An empty occupation is written as "none".
                if (RT.Empty(occupation))
                {
                    occupation = "none";
                }
                employer = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcompany);
                // An employer of "SELF " or "SELF-EMPLOYED" (case-insensitive) sets the
                // self-employed flag to "X" and keeps the employer text. Only other, empty
                // employers become "none".
                if (RT.__StringEquals(Core.Upper(employer), "SELF ") || RT.__StringEquals(Core.Upper(employer), "SELF-EMPLOYED"))
                {
                    selfemp = "X";
                }
                else
                {
                    if (RT.Empty(employer))
                    {
                        employer = "none";
                    }
                }
            }
            else if (RT.__StringEquals(sKeyType, "2"))
            {
                // Key type "2" uses the lookup name as the single last-name field and takes the
                // address straight from oMaster's fields.
                lastname = (string)((DataServer)oMaster).FIELDGET(FormSymbols._flookup);
                addr1 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr1);
                addr2 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr2);
                city = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcity);
                state = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstate);
                zip = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fzip);
                // The state ID captured here becomes cmte_id unless the EA/CX block below moves it
                // to the intermediary.
                stateId = ZipCodes.Functions.XGetStateID(oMaster);
                // The party is a committee when its type code is one of the letters in
                // "BFGKMNOPRSUY" or when it has a state ID. Otherwise it falls to OTH.
                if (Core.Instr((string)((DataServer)oMaster).FIELDGET(FormSymbols._ftype), "BFGKMNOPRSUY") || !RT.Empty(ZipCodes.Functions.XGetStateID(oMaster)))
                {
                    areq = "COM";
                    // Treasurer details are filled only for a committee without a state ID. For a
                    // committee with a state ID, the tres_ fields stay empty.
                    if (RT.Empty(ZipCodes.Functions.XGetStateID(oMaster)))
                    {
                        // The treasurer comes from oMastr2 when a record for the client exists
                        // there and its upper-cased title contains "TREAS".
                        if ((bool)((DataServer)oMastr2).Seek(nClient, false, false) && Core.Instr("TREAS", Core.Upper((string)((DataServer)oMastr2).FIELDGET(FormSymbols._ftitle))))
                        {
                            b_last = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._flast);
                            b_first = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._ffirst);
                            b_prefix = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._fpref);
                            b_addr1 = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._faddr1);
                            b_addr2 = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._faddr2);
                            b_city = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._fcity);
                            b_state = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._fstate);
                            b_zip = (string)((DataServer)oMastr2).FIELDGET(FormSymbols._fzip);
                        }
                        else
                        {
                            // Otherwise the treasurer fields repeat the name and address of the
                            // oMaster record itself.
                            b_last = (string)((DataServer)oMaster).FIELDGET(FormSymbols._flast);
                            b_first = (string)((DataServer)oMaster).FIELDGET(FormSymbols._ffirst);
                            b_prefix = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fpref);
                            b_addr1 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr1);
                            b_addr2 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr2);
                            b_city = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcity);
                            b_state = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstate);
                            b_zip = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fzip);
                        }
                    }
                }
                else
                {
                    // A key type "2" party that is neither a listed type nor holds a state ID is
                    // written as OTH.
                    areq = "OTH";
                }
            }
            else
            {
                // Any other key type is written as OTH. This branch copies no second address line.
                areq = "OTH";
                lastname = (string)((DataServer)oMaster).FIELDGET(FormSymbols._flookup);
                addr1 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr1);
                city = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcity);
                state = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstate);
                zip = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fzip);
            }
            if (Core.Instr(sType, "EA/CX"))
            {
                // the looked-up party becomes the intermediary
                a_last = lastname;
                a_first = firstname;
                a_prefix = prefix;
                a_suffix = suffix;
                a_addr1 = addr1;
                a_addr2 = addr2;
                a_city = city;
                a_state = state;
                a_zip = zip;
                indemp = employer;
                indocp = occupation;
                indselfp = selfemp;
                a_stateId = stateId;
                // The contributor fields are cleared after being copied to the intermediary. If
                // the nId lookup below fails, nothing from the first party is left in the ctrib_
                // fields.
                lastname = Core.Space(0);
                firstname = Core.Space(0);
                prefix = Core.Space(0);
                suffix = Core.Space(0);
                addr1 = Core.Space(0);
                addr2 = Core.Space(0);
                city = Core.Space(0);
                state = Core.Space(0);
                zip = Core.Space(0);
                employer = Core.Space(0);
                occupation = Core.Space(0);
                selfemp = Core.Space(0);
                stateId = Core.Space(0);
                ((DataServer)oMaster).Seek(nId, false, false);
                // EA fills the contributor only when nId is found. If it is not found, areq keeps
                // the first party's classification while the name and address fields stay empty.
                if (RT.__StringEquals(sType, "EA"))
                {
                    if ((bool)((DataServer)oMaster).Seek(nId, false, false))
                    {
                        // This uses the same committee rule as key type "2", but stateId now comes
                        // from the nId record and not from the first party.
                        if (Core.Instr((string)((DataServer)oMaster).FIELDGET(FormSymbols._ftype), "BFGKMNOPRSUY") || !RT.Empty(ZipCodes.Functions.XGetStateID(oMaster)))
                        {
                            areq = "COM";
                            stateId = ZipCodes.Functions.XGetStateID(oMaster);
                        }
                        else
                        {
                            areq = "OTH";
                        }
                        lastname = (string)((DataServer)oMaster).FIELDGET(FormSymbols._flookup);
                        addr1 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr1);
                        addr2 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr2);
                        city = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcity);
                        state = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstate);
                        zip = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fzip);
                    }
                }
                else
                {
                    // IsIndividual inspects whatever record the unconditional Seek(nId) above left
                    // current, whether or not that seek found a match.
                    if (!ZipCodes.Functions.IsIndividual(oMaster))
                    {
                        areq = "OTH";
                        // The non-individual path seeks nId again and copies the lookup name and
                        // address only when it is found. Like the OTH branch above, it skips the
                        // second address line.
                        if ((bool)((DataServer)oMaster).Seek(nId, false, false))
                        {
                            lastname = (string)((DataServer)oMaster).FIELDGET(FormSymbols._flookup);
                            addr1 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr1);
                            city = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcity);
                            state = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstate);
                            zip = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fzip);
                        }
                    }
                    else
                    {
                        // The individual path reads straight from the current record without
                        // checking the earlier seek.
                        areq = "IND";
                        lastname = (string)((DataServer)oMaster).FIELDGET(FormSymbols._flast);
                        // Here only the first name is right-trimmed before the space. The middle
                        // name is appended as stored, unlike the left-trimmed join used for key
                        // types containing 1 or 5.
                        firstname = (string)((__Usual)(Core.RTrim((string)((DataServer)oMaster).FIELDGET(FormSymbols._ffirst)) + " ") + ((DataServer)oMaster).FIELDGET(FormSymbols._fmiddle));
                        prefix = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fpref);
                        suffix = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fsuff);
                        addr1 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr1);
                        addr2 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr2);
                        city = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcity);
                        state = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstate);
                        zip = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fzip);
                    }
                }
            }
            // CX takes its entries from the nId party; every other type takes them from the
            // client.
            if (RT.__StringEquals(sType, "CX"))
            {
                multi = (__Array)ElecToDate(nId);
            }
            else
            {
                multi = (__Array)ElecToDate(nClient);
            }
            // The loop counts from 1 up to ALen, while the C# indexer is zero-based, hence i - 1.
            // Each row holds the code in column 0, the date in column 1 and the amount in column
            // 2. If multi is empty, no SPLT rows are written.
            for (i = 1; i <= RT.ALen(multi); i++)
            {
                ((XDBServer)oCalSplit).NoLockAppend();
                ((DataServer)oCalSplit).FIELDPUT(FormSymbols._rec_type, "SPLT");
                ((DataServer)oCalSplit).FIELDPUT(FormSymbols._pform_type, cSchedule);
                ((DataServer)oCalSplit).FIELDPUT(FormSymbols._ptran_id, Core.LTrim(RT.Str2((__Float)lnetamount, 7)));
                ((DataServer)oCalSplit).FIELDPUT(FormSymbols._elec_date, multi[(int)i - 1, 1]);
                ((DataServer)oCalSplit).FIELDPUT(FormSymbols._elec_amt, multi[(int)i - 1, 2]);
                ((DataServer)oCalSplit).FIELDPUT(FormSymbols._elec_code, Core.SubStr3((string)multi[(int)i - 1, 0], 1, 1));
            }
            ((XDBServer)oCalRecpt).NoLockAppend();
            // The RCPT row is appended only after all SPLT rows. EA marks it with tran_type "I";
            // other types except CX leave tran_type unset.
            if (RT.__StringEquals(sType, "EA"))
            {
                ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tran_type, "I");
            }
            else if (RT.__StringEquals(sType, "CX"))
            {
                // The current order is saved so it can be restored after the seek on TRANS.
                // Together with GoTo, this leaves the caller's order and position on oServer
                // unchanged.
                sOrder = (string)RT.__InternalSend(oServer, "OrderInfo", 5);
                RT.__InternalSend(oServer, "SetOrder", "TRANS");
                if ((bool)RT.__InternalSend(oServer, "Seek", cmteid, false, false))
                {
                    // dateThru is set only when cmteid is found on the TRANS order; otherwise
                    // date_thru is written empty.
                    dateThru = RT.DToS((__Date)RT.__InternalSend(oServer, "FIELDGET", FormSymbols._odate));
                }
                RT.__InternalSend(oServer, "SetOrder", sOrder);
                // This returns to the record number saved at entry, because the seek above moved
                // oServer away from the transaction being exported.
                RT.__InternalSend(oServer, "GoTo", nRecNo);
                ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tran_type, "X");
                ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._date_thru, dateThru);
                ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._int_cmteid, a_stateId);
            }
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._rec_type, "RCPT");
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._form_type, cSchedule);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tran_id, Core.LTrim(RT.Str2((__Float)lnetamount, 7)));
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._entity_cd, areq);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_naml, lastname);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_namf, firstname);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_namt, prefix);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_nams, suffix);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_adr1, addr1);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_adr2, addr2);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_city, city);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_st, state);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_zip4, zip);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_emp, employer);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_occ, occupation);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_self, selfemp);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._cmte_id, stateId);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._amount, nAmount);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._ctrib_dscr, descript);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._rcpt_date, sDate);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._cum_ytd, yAmount);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_naml, b_last);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_namf, b_first);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_namt, b_prefix);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_adr1, b_addr1);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_adr2, b_addr2);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_city, b_city);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_st, b_state);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._tres_zip4, b_zip);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_naml, a_last);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_namf, a_first);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_namt, a_prefix);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_nams, a_suffix);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_adr1, a_addr1);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_adr2, a_addr2);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_city, a_city);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_st, a_state);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_zip4, a_zip);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_emp, indemp);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_occ, indocp);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._intr_self, indselfp);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._xref_schnm, stSchedule);
            ((DataServer)oCalRecpt).FIELDPUT(FormSymbols._xref_match, stMatchFec);
            // The method returns NIL on every path; its results are the appended rows.
            return __Usual._NIL;
        }
        finally
        {
            // The finally block runs even if a step above throws. The defaulted year-to-date,
            // schedule and match values are written back only into slots the caller actually
            // passed, checked from the third argument outward.
            if (argCount >= 3)
            {
                x[2] = yAmount;
                if (argCount >= 5)
                {
                    x[4] = stSchedule;
                    if (argCount >= 6) x[5] = stMatchFec;
                }
            }
        }
    }
}
