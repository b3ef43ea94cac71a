/*
 * Builds one expense row per call in the oCalExp table from the current record of a source server
 * and the oMaster entity table. CalExp reads the transaction fields from oServer, seeks the client
 * nClient in oMaster, classifies the payee as IND, COM or OTH, and for agent rows seeks a second
 * entity by project id. The payee fields must be read before that agent seek, because the seek
 * moves the oMaster record pointer. The rewritten category and agent flag are handed back through
 * the argument array.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class CalPrintBase : StateRepPrint
{
    /// <summary>
    /// Key used to seek the payee in oMaster. It must be set before CalExp runs.
    /// </summary>
    protected uint nClient;
    protected string cCalName;
    protected __Float nBegBal;
    protected __Array aFedShare;
    protected __Array aElection;
    /// <summary>
    /// Text converted with Val to supply the agent's project id when the category is 21A.
    /// </summary>
    protected string cFedCmte;
    protected XUseFile CalTotalsFile;
    protected XUseFile oCalRecpt;
    /// <summary>
    /// Table that receives a new appended row on each CalExp call.
    /// </summary>
    protected XUseFile oCalExp;
    protected XUseFile oCalLoan;
    protected XUseFile oCalPay;
    protected XUseFile oCalSplit;

    [ClipperCallingConvention(new string[] { "cCat", "nAmount", "oServer", "lAgent" })]
    public virtual __Usual CalExp(params __Usual[] x)
    {
        // Arguments that are not passed become NIL, so callers may omit trailing parameters.
        int count = x != null ? x.Length : 0;
        __Usual cCat = count >= 1 ? x[0] : __Usual._NIL;
        __Usual nAmount = count >= 2 ? x[1] : __Usual._NIL;
        __Usual oServer = count >= 3 ? x[2] : __Usual._NIL;
        __Usual lAgent = count >= 4 ? x[3] : __Usual._NIL;
        try
        {
            uint nTran;
            string cFDate;
            string cFCode;
            uint nProjId;
            string cFKey;
            string cPayee_namL;
            string cPayee_namF;
            string cPayee_namt;
            string cPayee_nams;
            string cD_AddrL;
            string cD_AddrF;
            string cD_AddrC;
            string cD_AddrS;
            string cD_AddrR;
            string cD_Expn_Desc;
            string cD_CmteID;
            string cAgent_namL;
            string cAgent_namF;
            string cAgent_namt;
            string cAgent_nams;
            string cG_from_e_f;
            string cXref_SchNm;
            string cXref_Match;

            // A NIL agent flag becomes false, so only an explicit true or the 21A case triggers
            // the agent lookup.
            Default(ref lAgent, false);
            nTran = (uint)Send(oServer, "FIELDGET", FormSymbols._otrans);
            // Instr is true when the category text occurs inside the padded list, e.g. "E    ", so
            // those categories get an empty date. Other categories get DToS text in YYYYMMDD form.
            cFDate = !Instr((string)cCat, "E    G    21A  ") ? DToS((__Date)Send(oServer, "FIELDGET", FormSymbols._odate)) : Space(0);
            cFCode = (string)Send(oServer, "FIELDGET", FormSymbols._odr);
            nProjId = (uint)Send(oServer, "FIELDGET", FormSymbols._oano);

            cFKey = Space(0);
            cPayee_namL = Space(0);
            cPayee_namF = Space(0);
            cPayee_namt = Space(0);
            cPayee_nams = Space(0);
            cD_AddrL = Space(0);
            cD_AddrF = Space(0);
            cD_AddrC = Space(0);
            cD_AddrS = Space(0);
            cD_AddrR = Space(0);
            cD_Expn_Desc = Space(0);
            cD_CmteID = Space(0);
            cAgent_namL = Space(0);
            cAgent_namF = Space(0);
            cAgent_namt = Space(0);
            cAgent_nams = Space(0);
            cG_from_e_f = Space(0);
            cXref_SchNm = Space(0);
            cXref_Match = Space(0);

            // Only TRC and TRS codes fill the description, preferring the comment field and
            // falling back to the desc field. All other codes leave it empty.
            if (__StringEquals(cFCode, "TRC ") || __StringEquals(cFCode, "TRS "))
            {
                if (!Empty(Send(oServer, "FIELDGET", FormSymbols._ocommnt)))
                {
                    cD_Expn_Desc = (string)Send(oServer, "FIELDGET", FormSymbols._ocommnt);
                }
                else
                {
                    cD_Expn_Desc = (string)Send(oServer, "FIELDGET", FormSymbols._odesc);
                }
            }

            // If the client key is not found, the code seeks key 0 instead. The payee fields below
            // then come from wherever that seek leaves the record pointer.
            if (!(bool)oMaster.Seek(nClient, false, false))
            {
                oMaster.Seek(0);
            }

            // This branch is true when the key value occurs within "15", e.g. "1" or "15". Such
            // records are written as a person with separate name parts and an address built by
            // XCAddr.
            if (Instr((string)oMaster.FIELDGET(FormSymbols._fkey), "15"))
            {
                cFKey = "IND";
                cPayee_namL = (string)oMaster.FIELDGET(FormSymbols._flast);
                // The first name is right-trimmed and the middle name left-trimmed, joined by one
                // space, e.g. "Ann" and "B" give "Ann B".
                cPayee_namF = Trim((string)oMaster.FIELDGET(FormSymbols._ffirst)) + " " + LTrim((string)oMaster.FIELDGET(FormSymbols._fmiddle));
                cPayee_namt = (string)oMaster.FIELDGET(FormSymbols._fpref);
                cPayee_nams = (string)oMaster.FIELDGET(FormSymbols._fsuff);

                XCAddr(oMaster, "H");
                cD_AddrL = C_ADDR1;
                cD_AddrF = C_ADDR2;
                cD_AddrC = C_CITY;
                cD_AddrS = C_STATE;
                cD_AddrR = C_ZIP;
            }
            else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._fkey), "2"))
            {
                cPayee_namL = (string)oMaster.FIELDGET(FormSymbols._flookup);
                cD_AddrL = (string)oMaster.FIELDGET(FormSymbols._faddr1);
                cD_AddrF = (string)oMaster.FIELDGET(FormSymbols._faddr2);
                cD_AddrC = (string)oMaster.FIELDGET(FormSymbols._fcity);
                cD_AddrS = (string)oMaster.FIELDGET(FormSymbols._fstate);
                cD_AddrR = (string)oMaster.FIELDGET(FormSymbols._fzip);

                // The state ID is always stored as the committee id. An entity becomes COM when
                // its type occurs within "PIROMS" or when it has a state ID.
                cD_CmteID = XGetStateID(oMaster);
                if (Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "PIROMS") || !Empty(XGetStateID(oMaster)))
                {
                    cFKey = "COM";
                    if (Empty(XGetStateID(oMaster)))
                    {
                        oMastr2.Seek(nClient, false, false);
                    }
                }
                else
                {
                    cFKey = "OTH";
                }
            }
            else
            {
                // The other-entity branch takes the lookup name and the stored address lines.
                cFKey = "OTH";
                cPayee_namL = (string)oMaster.FIELDGET(FormSymbols._flookup);
                cD_AddrL = (string)oMaster.FIELDGET(FormSymbols._faddr1);
                cD_AddrF = (string)oMaster.FIELDGET(FormSymbols._faddr2);
                cD_AddrC = (string)oMaster.FIELDGET(FormSymbols._fcity);
                cD_AddrS = (string)oMaster.FIELDGET(FormSymbols._fstate);
                cD_AddrR = (string)oMaster.FIELDGET(FormSymbols._fzip);
            }

            // A 21A row is rewritten to category "G    ", forced to look up an agent from
            // cFedCmte, and marked with both X flags.
            if (__Usual.__InexactEquals(cCat, "21A"))
            {
                cCat = "G    ";
                lAgent = true;
                nProjId = (uint)Val(cFedCmte);
                cG_from_e_f = "X";
                cXref_Match = "X";
            }

            // The agent lookup needs both a true flag and a nonzero project id. It moves oMaster,
            // which is why the payee values were copied into locals first.
            if (__Usual.__InexactEquals(lAgent, true) && nProjId != 0)
            {
                oMaster.Seek(nProjId, false, false);

                if (Instr((string)oMaster.FIELDGET(FormSymbols._fkey), "15"))
                {
                    cAgent_namL = (string)oMaster.FIELDGET(FormSymbols._flast);
                    cAgent_namF = Trim((string)oMaster.FIELDGET(FormSymbols._ffirst)) + " " + LTrim((string)oMaster.FIELDGET(FormSymbols._fmiddle));
                    cAgent_namt = (string)oMaster.FIELDGET(FormSymbols._fpref);
                    cAgent_nams = (string)oMaster.FIELDGET(FormSymbols._fsuff);
                }
                else
                {
                    // Agents that are not persons keep only the lookup name; the other agent name
                    // parts stay empty.
                    cAgent_namL = (string)oMaster.FIELDGET(FormSymbols._flookup);
                }
            }

            // A row is appended and then filled field by field, with no lock taken around the
            // writes.
            oCalExp.NoLockAppend();
            oCalExp.FIELDPUT(FormSymbols._rec_type, "EXPN");
            oCalExp.FIELDPUT(FormSymbols._form_type, cCat);
            // The transaction number is formatted to width 7 and then left-trimmed, e.g. 42
            // becomes "42".
            oCalExp.FIELDPUT(FormSymbols._tran_id, LTrim(Str2((__Float)nTran, 7)));
            oCalExp.FIELDPUT(FormSymbols._entity_cd, cFKey);
            oCalExp.FIELDPUT(FormSymbols._payee_naml, cPayee_namL);
            oCalExp.FIELDPUT(FormSymbols._payee_namf, cPayee_namF);
            oCalExp.FIELDPUT(FormSymbols._payee_namt, cPayee_namt);
            oCalExp.FIELDPUT(FormSymbols._payee_nams, cPayee_nams);
            oCalExp.FIELDPUT(FormSymbols._payee_adr1, cD_AddrL);
            oCalExp.FIELDPUT(FormSymbols._payee_adr2, cD_AddrF);
            oCalExp.FIELDPUT(FormSymbols._payee_city, cD_AddrC);
            oCalExp.FIELDPUT(FormSymbols._payee_st, cD_AddrS);
            oCalExp.FIELDPUT(FormSymbols._payee_zip4, cD_AddrR);
            oCalExp.FIELDPUT(FormSymbols._cmte_id, cD_CmteID);
            oCalExp.FIELDPUT(FormSymbols._amount, nAmount);
            oCalExp.FIELDPUT(FormSymbols._expn_dscr, cD_Expn_Desc);
            oCalExp.FIELDPUT(FormSymbols._expn_date, cFDate);
            oCalExp.FIELDPUT(FormSymbols._expn_code, cFCode);
            oCalExp.FIELDPUT(FormSymbols._agent_naml, cAgent_namL);
            oCalExp.FIELDPUT(FormSymbols._agent_namf, cAgent_namF);
            oCalExp.FIELDPUT(FormSymbols._agent_namt, cAgent_namt);
            oCalExp.FIELDPUT(FormSymbols._agent_nams, cAgent_nams);
            oCalExp.FIELDPUT(FormSymbols._g_from_e_f, cG_from_e_f);
            oCalExp.FIELDPUT(FormSymbols._xref_schnm, cXref_SchNm);
            oCalExp.FIELDPUT(FormSymbols._xref_match, cXref_Match);
            return __Usual._NIL;
        }
        finally
        {
            // Runs even if the body throws. It copies the possibly rewritten category and agent
            // flag back into the caller's array, but the flag only when a fourth argument was
            // passed.
            if (count >= 1)
            {
                x[0] = cCat;
                if (count >= 4)
                {
                    x[3] = lAgent;
                }
            }
        }
    }
}
