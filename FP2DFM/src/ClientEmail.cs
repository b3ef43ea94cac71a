/*
 * Builds promotional emails to political committee clients and logs each one as a contact. A
 * caller passes the open tables to InitFiles, then calls Start with a client number. Start resets
 * the per-client fields, fills them from the candidate, committee-summary and contact-history
 * tables, and returns false when the client should be skipped. MakeMessage turns those fields into
 * a subject and body, and MailString wraps them into an encoded mailto string. MarkContact then
 * logs the email using the cContact and cSubject that MakeMessage left behind, while CheckOptOut
 * separately looks for a prior opt-out of an address.
 */
using XSharp;
using XSharp.Internal;
using System.Linq;
using System.Runtime.CompilerServices;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static Startup.Functions;

public class ClientEmail
{
    // Fields
    XUseFile oMaster;
    XUseFile oMasSup;
    /// <summary>
    /// Table of coded records per client, keyed by OANO; Start scans its OCODE values to set
    /// lSaveYouMoney, lOpen, lChallenge and lIncumbent.
    /// </summary>
    XUseFile oGopnKsh;
    /// <summary>
    /// Contact log per client, with OANO, OCODE, ODATE, ODESC and OCOUNTY fields; Start reads it
    /// for the latest dates and MarkContact writes to it.
    /// </summary>
    XUseFile oVopnKsh;
    XUseFile oNoEmail;
    XUseFile oMulti;
    XUseFile oFECCand;
    XUseFile oFECCmte;
    XUseFile oF2Filer;
    /// <summary>
    /// Committee summary table; Start seeks it by the first nine characters of the master record's
    /// FIDINFO field to load the period totals, filing frequency and committee type.
    /// </summary>
    XUseFile oCmteSum;
    XUseFile oCandSum;
    int nClientNo;
    string cSubject;
    string cType;
    /// <summary>
    /// Reset to zero by Start; no other member shown here reads or writes it.
    /// </summary>
    __Float nCashOnHand;
    __Float nLastYear;
    __Date dStartDate;
    __Date dEndDate;
    __Date dElDate;
    string cOffice;
    string cState;
    int nDistrict;
    string cICO;
    string cCandID;
    string cCandInfo;
    string cSponsor;
    string cLast;
    string cFirst;
    string cBoyNames;
    string cGirlNames;
    string cHeShe;
    string cPossessive;
    string cRefer;
    __Float nunitemized;
    __Float nitemized;
    __Float ntotconts;
    __Float ntotdisb;
    __Float nbegbal;
    __Float nendbal;
    /// <summary>
    /// Rough yearly transaction count, worked out in Start from the itemized and unitemized totals.
    /// </summary>
    __Float ntransest;
    string cfreq;
    /// <summary>
    /// Set by Start from the client's codes; when true, MakeMessage adds the price-comparison
    /// paragraph and may replace the subject.
    /// </summary>
    bool lSaveYouMoney;
    bool lOpen;
    bool lChallenge;
    bool lIncumbent;
    bool lEarlyVote;
    string cURL;
    string cEarlyStates;
    string cContact;
    /// <summary>
    /// Latest non-EMAIL contact date from the contact log; MakeMessage checks it to decide whether
    /// to write the message as a follow-up to a post card.
    /// </summary>
    __Date dContact;
    __Date dEmailed;

    // Methods
    [ClipperCallingConvention(new string[] { "CEmail" })]
    public virtual __Usual CheckOptOut(params __Usual[] x)
    {
        __Usual CEmail = x.Length >= 1 ? x[0] : __Usual._NIL;
        int nR;
        string cMessage = "";

        // The record number is saved here because Locate moves the record pointer, and the GoTo at
        // the end puts it back for other users of the same global table.
        nR = (int)((VO.DataServer)GLOoIVMASSUP).RecNo;
        cMessage = Space(0);
        // Locate evaluates a text expression of the form "ADDRESS"$Upper(FEMAILOE), so a match
        // means the upper-cased address appears anywhere inside the opt-out field.
        if ((bool)((VO.DbServer)GLOoIVMASSUP).Locate((("\"" + Upper((string)(CEmail))) + "\"$Upper(FEMAILOE)")))
        {
            // The first eight characters of FEMAILOE are read as a date string (SToD) and printed
            // with DToC; FANO is formatted six wide and then left-trimmed, so 42 becomes "42".
            cMessage = ((("This email was opted out on " + DToC(SToD(SubStr3((string)(((VO.DataServer)GLOoIVMASSUP).FIELDGET(SymbolTable._femailoe))
                        , 1, 8)))) + ".  File Number ") + LTrim(Str2((__Float)(((VO.DataServer)GLOoIVMASSUP).FIELDGET(SymbolTable._fano)), 6)));
        }

        ((VO.DataServer)GLOoIVMASSUP).GoTo(nR);
        // Returns an empty string when no record matches, so callers can test the result with
        // Empty.
        return cMessage;
    }

    [ClipperCallingConvention(new string[] { })]
    public ClientEmail(params __Usual[] x) : base()
    {
        // Each ?? turns a null field into an empty string, so later concatenation and Instr calls
        // never see null.
        cSubject = (string)cSubject ?? ("" ?? "");
        cType = (string)cType ?? ("" ?? "");
        cOffice = (string)cOffice ?? ("" ?? "");
        cState = (string)cState ?? ("" ?? "");
        cICO = (string)cICO ?? ("" ?? "");
        cCandID = (string)cCandID ?? ("" ?? "");
        cCandInfo = (string)cCandInfo ?? ("" ?? "");
        cSponsor = (string)cSponsor ?? ("" ?? "");
        cLast = (string)cLast ?? ("" ?? "");
        cFirst = (string)cFirst ?? ("" ?? "");
        cBoyNames = (string)cBoyNames ?? ("" ?? "");
        cGirlNames = (string)cGirlNames ?? ("" ?? "");
        cHeShe = (string)cHeShe ?? ("" ?? "");
        cPossessive = (string)cPossessive ?? ("" ?? "");
        cRefer = (string)cRefer ?? ("" ?? "");
        cfreq = (string)cfreq ?? ("" ?? "");
        cURL = (string)cURL ?? ("" ?? "");
        cEarlyStates = (string)cEarlyStates ?? ("" ?? "");
        cContact = (string)cContact ?? ("" ?? "");

        // Loads the name lists that Start passes to XGender when guessing the candidate's pronoun.
        cBoyNames = XBoyNames();
        cGirlNames = XGirlNames();
        // Builds the list of states used in Start: lEarlyVote is true when cState is found inside
        // this list.
        this.cEarlyStates = "AK/AZ/AR/CA/DC/FL/GA/HI/IL/KS/LA/MD/NE/NV/NM/NC/ND/TN/TX/UT/WV";
        this.cEarlyStates = (this.cEarlyStates + "ID/IN/IA/ME/MN/MT/NJ/OH/OK/SD/VT/WI/WY");
    }

    [ClipperCallingConvention(new string[] { "oMaster", "oMasSup", "oGopnKsh", "oVopnKsh", "oNoEmail", "oMulti", "oFECCand", "oFECCmte", "oF2Filer", "oCmteSum", "oCandSum" })]
    public virtual __Usual InitFiles(params __Usual[] x)
    {
        // The parameters arrive as Clipper-style optional arguments; any missing one becomes NIL,
        // and ToObject then yields a null table reference.
        __Usual oMasterIn = x.Length >= 1 ? x[0] : __Usual._NIL;
        __Usual oMasSupIn = x.Length >= 2 ? x[1] : __Usual._NIL;
        __Usual oGopnKshIn = x.Length >= 3 ? x[2] : __Usual._NIL;
        __Usual oVopnKshIn = x.Length >= 4 ? x[3] : __Usual._NIL;
        __Usual oNoEmailIn = x.Length >= 5 ? x[4] : __Usual._NIL;
        __Usual oMultiIn = x.Length >= 6 ? x[5] : __Usual._NIL;
        __Usual oFECCandIn = x.Length >= 7 ? x[6] : __Usual._NIL;
        __Usual oFECCmteIn = x.Length >= 8 ? x[7] : __Usual._NIL;
        __Usual oF2FilerIn = x.Length >= 9 ? x[8] : __Usual._NIL;
        __Usual oCmteSumIn = x.Length >= 10 ? x[9] : __Usual._NIL;
        __Usual oCandSumIn = x.Length >= 11 ? x[10] : __Usual._NIL;
        // Every table later used by Start and MarkContact must be assigned here before either
        // method is called.
        oMaster = (XUseFile)__Usual.ToObject(oMasterIn);
        oMasSup = (XUseFile)__Usual.ToObject(oMasSupIn);
        oGopnKsh = (XUseFile)__Usual.ToObject(oGopnKshIn);
        oVopnKsh = (XUseFile)__Usual.ToObject(oVopnKshIn);
        oNoEmail = (XUseFile)__Usual.ToObject(oNoEmailIn);
        oMulti = (XUseFile)__Usual.ToObject(oMultiIn);
        oFECCand = (XUseFile)__Usual.ToObject(oFECCandIn);
        oFECCmte = (XUseFile)__Usual.ToObject(oFECCmteIn);
        oF2Filer = (XUseFile)__Usual.ToObject(oF2FilerIn);
        oCmteSum = (XUseFile)__Usual.ToObject(oCmteSumIn);
        oCandSum = (XUseFile)__Usual.ToObject(oCandSumIn);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "CEmail", "cNameString", "cGreeting" })]
    public virtual __Usual MailString(params __Usual[] x)
    {
        __Usual CEmail = x.Length >= 1 ? x[0] : __Usual._NIL;
        __Usual cNameString = x.Length >= 2 ? x[1] : __Usual._NIL;
        __Usual cGreeting = x.Length >= 3 ? x[2] : __Usual._NIL;

        try
        {
            string cMailString = "";
            string cM = "";

            // When no display name is given, the sponsor name loaded by Start is used in its
            // place.
            if (Empty(cNameString))
            {
                cNameString = this.cSponsor;
            }

            // Produces an encoded string such as mailto:Name <addr>; only the address part is
            // built when the profile flag is not 1.
            cMailString = EmailEncode(((("mailto:" + AllTrim((string)(cNameString))) + " <") + AllTrim((string)(CEmail)))
                + ">");
            if (GLOnPROFILE == 1)
            {
                // MakeMessage has to run before cSubject is appended on the next line, because it
                // is what sets cSubject; the subject itself is appended without passing through
                // EmailEncode.
                cM = EmailEncode((string)(MakeMessage(cGreeting, CEmail)));
                cMailString = ((((cMailString + "?subject=") + cSubject) + "&body=") + cM);
            }

            return cMailString;

        }
        finally
        {
            // Writes the possibly replaced name back into the argument array, so a caller that
            // passed an empty name gets the sponsor name back, as with a by-reference argument.
            if (x.Length >= 2)
                x[1] = cNameString;
        }
    }

    [ClipperCallingConvention(new string[] { "cGreeting", "CEmail" })]
    public virtual __Usual MakeMessage(params __Usual[] x)
    {
        __Usual cGreeting = x.Length >= 1 ? x[0] : __Usual._NIL;
        __Usual CEmail = x.Length >= 2 ? x[1] : __Usual._NIL;
        string cM = "";
        string cDate = "";
        string cN = "";
        // Instr(cOffice, "HSP") is true when the office code appears inside "HSP", so a one-letter
        // code of H, S or P.
        if (Instr(cOffice, "HSP"))
        {
            this.cURL = "ledgerapp.example/candidates";
        }
        // MarkContact logs the contact under this code, so MakeMessage must run before
        // MarkContact.
        this.cContact = "EMAIL";
        cM = (AllTrim((string)(cGreeting)) + ":");
        // Without the profile flag the body is just the greeting and a colon, although cURL and
        // cContact have already been set above.
        if (!(GLOnPROFILE == 1))
        {
            return cM;
        }

        cN = ((bool)Empty(cGreeting) ? Space(0) : (AllTrim((string)(cGreeting)) + ":\r\n\r\n"));
        // If the greeting appears inside the candidate's first or last name, the message is taken
        // to address the candidate directly, and the pronoun fields switch to second person.
        if ((Instr(cFirst, (string)(cGreeting)) || Instr(cLast, (string)(cGreeting))))
        {
            this.cPossessive = "your";
            this.cRefer = "you";
            this.cHeShe = "you";
        }


        bool lCardSent;
        // A card counts as recent when it is before today and less than 150 days old. With today
        // as day 300, a card from day 151 through 299 qualifies, while one from day 150 or earlier
        // does not.
        if ((dContact != Today()) && (dContact > (Today() - 150)))
        {
            cDate = XDateSpellNoYear(dContact, false, false);
            cSubject = ("A follow-up to my " + cDate + " post card.");
            lCardSent = true;
        }
        else
        {
            lCardSent = false;
            cSubject = Space(0);
        }


        // In the office branch, the subject chosen above is always replaced, and the days left
        // until dElDate are printed three wide.
        if (Instr(cOffice, "HSP"))
        {
            cSubject = "Here's how to beat ";
            cM = (cM + "\r\n\r\nTake some hints from someone who’s actually beaten Democrats in Democrat districts.");
            cM = (cM + "\r\n\r\nhttps://www.ledgerapp.example/candidates");
            cM = (cM + "\r\n\r\nLots of info on our website for candidates in your position. Some of which, I’m sure, will be new.");
            cM = (((cM + " After a few minutes of browsing through the articles, maybe you\'ll think about a course correction. ") + LTrim(Str2((__Float)((dElDate - Today())), 3))) + " days is plenty of time.");
            cM = (cM + "\r\n\r\nHope to hear from you soon.");
        }
        else
        {
            // cN holds the greeting followed by two line breaks, or is empty, so a blank greeting
            // starts the body directly with its text.
            cM = cN;
            // These default subjects are only used when no follow-up subject was set above; a
            // cfreq of "M" selects the monthly wording.
            if (__StringEquals(cfreq, "M"))
            {
                if (Empty(cSubject))
                {
                    cSubject = ("Managing the " + cSponsor + " and monthly filings");
                }
            }
            else
            {
                if (Empty(cSubject))
                {
                    cSubject = ("Managing the " + cSponsor + " and state/federal filings");
                }
            }

            if (lCardSent)
            {
                // The bankers wording is chosen when "BANKERS" appears inside the upper-cased
                // sponsor name.
                cM = cM + "On that card I stressed that our software is uniquely suited to the business of " + (Instr("BANKERS"
                    , Upper(this.cSponsor)) ? "bankers PAC" : "PAC") + "  management.  " + "Install it and you won\'t look back.";
            }
            else
            {
                cM = (cM + "Our software is uniquely suited to the business of " + ((bool)(Instr("BANKERS"
                    , Upper(cSponsor))) ? "bankers PAC" : "PAC") + " management.  " + "Install it and you won\'t look back."
                    );
            }

            if (this.lSaveYouMoney)
            {
                cM = (cM + "\r\n\r\nIf you\'re one of those still paying $1,000 a month (or more!) for PAC software, consider this: our one-time price is about $1,300 to convert your data and install new software.  And you\'ll be done paying until next year.  (Why the big difference?  Better software.  No middle-man.)");
            }

            // Points the reader to cURL, which is the PAC link by default or the candidate link
            // for H, S or P offices.
            cM = (cM + ("\r\n\r\nIt\'s so easy!  Nobody has our database-conversion expertise.  And our installation and training process is so complete, you\'ll be left wondering why you didn\'t sign up sooner." + "\r\n\r\nBut don\'t just take our word for it!  Visit "
                ) + this.cURL + " and check out our demo.  Give us a call and we\'ll take you through the demo, and answer all your questions.");
            cM = (cM + "\r\n\r\nThank you for your time.  Hope to hear from you soon.");
        }

        // The sign-off and the PS are added in both branches.
        cM = (cM + "\r\n\r\nSincerely,\r\n\r\nSam Carter\r\nLedger App Company\r\n800-555-0100");
        cM = (cM + "\r\n\r\nPS -- Adopt our proven system we can help you pull this off.");
        if (this.lSaveYouMoney)
        {
            // The condition reduces to lOpen || lChallenge || lIncumbent; when it holds, this
            // subject replaces every subject chosen earlier.
            if ((bool)(!(!this.lOpen && !this.lChallenge) || this.lIncumbent))
            {
                cSubject = "Ever considered switching to less-expensive software?  ";
            }

            cM = (cM + "Compare our price to what you might be paying someone else this year.");
        }

        // The six line breaks push the opt-out notice well below the rest of the body.
        cM = (cM + ("\r\n\r\n\r\n\r\n\r\n\r\nAnd if you\'d rather not hear from us again (can\'t imagine why!) there\'s a link at the bottom of ledgerapp.example/candidates"
            ));
        return cM;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual MarkContact(params __Usual[] x)
    {
        bool lCompleted;
        string cIndex = "";
        lCompleted = false;
        // The active order is saved so it can be restored at the end, because other methods seek
        // this table under whatever order is current.
        cIndex = (string)oVopnKsh.OrderInfo(DBOI_NAME);
        if (cIndex != "FILE")
        {
            oVopnKsh.SetOrder("FILE");
        }

        bool lFound;
        lFound = false;
        // The key is the client number right-justified seven wide (42 becomes five spaces and
        // "42"); the loop then walks consecutive records while OANO still matches.
        if ((bool)oVopnKsh.Seek(Str2((__Float)(nClientNo), 7), false, false))
        {
            while (__Usual.__InexactEquals(oVopnKsh.FIELDGET(SymbolTable._oano), nClientNo) && !oVopnKsh.EoF)
            {
                // Only the first log record with the same code as cContact is updated, by
                // re-dating it to today under a record lock; any later duplicates are left as they
                // are.
                if (__Usual.__InexactEquals(oVopnKsh.FIELDGET(SymbolTable._ocode), cContact))
                {
                    lFound = true;
                    lCompleted = true;
                    oVopnKsh.RecLock();
                    oVopnKsh.FIELDPUT(SymbolTable._odate, XDateToday());
                    oVopnKsh.XReplDT();
                    oVopnKsh.RecUnLock();
                    break;
                }

                oVopnKsh.Skip(1);
            }
        }

        // When the client has no record with this code, a new one is appended carrying cSubject as
        // its description and the county from the master record's current row.
        if (!(lFound))
        {
            oVopnKsh.LockAppend();
            oVopnKsh.FIELDPUT(SymbolTable._oano, nClientNo);
            oVopnKsh.FIELDPUT(SymbolTable._ocode, cContact);
            oVopnKsh.FIELDPUT(SymbolTable._odesc, cSubject);
            oVopnKsh.FIELDPUT(SymbolTable._odate, XDateToday());
            oVopnKsh.FIELDPUT(SymbolTable._ocounty, oMaster.FIELDGET(SymbolTable._fcounty));
            oVopnKsh.XReplQ();
            oVopnKsh.UnLock();
            lCompleted = true;
        }

        if (cIndex != "FILE")
        {
            oVopnKsh.SetOrder(cIndex);
        }

        // lCompleted ends up true on both the update path and the append path.
        return lCompleted;
    }

    [ClipperCallingConvention(new string[] { "nClientNo" })]
    public virtual __Usual Start(params __Usual[] x)
    {
        __Usual nClientNoIn = x.Length >= 1 ? x[0] : __Usual._NIL;
        __Float nFactor;
        int nDL;
        bool lContinue;
        __Array aFLName;
        lContinue = true;
        // Every per-client field is reset here, so values left over from the previous client
        // cannot leak into this one.
        nClientNo = (int)nClientNoIn;
        this.cType = Space(0);
        this.nCashOnHand = 0;
        this.nLastYear = 0;
        this.dStartDate = CToD(Space(0));
        this.dEndDate = CToD(Space(0));
        this.dElDate = CToD("11/08/2022");
        this.cOffice = Space(0);
        this.cState = Space(0);
        this.nDistrict = 0;
        this.cICO = Space(0);
        this.cCandID = Space(0);
        this.cCandInfo = Space(0);
        this.cSponsor = Space(0);
        this.cLast = Space(0);
        this.cFirst = Space(0);
        this.cBoyNames = Space(0);
        this.cGirlNames = Space(0);
        this.cHeShe = Space(0);
        this.cPossessive = Space(0);
        this.cRefer = Space(0);
        this.nunitemized = 0;
        this.nitemized = 0;
        this.ntotconts = 0;
        this.ntotdisb = 0;
        this.nbegbal = 0;
        this.nendbal = 0;
        this.ntransest = 0;
        this.cfreq = Space(0);
        this.lSaveYouMoney = false;
        this.lOpen = false;
        this.lChallenge = false;
        this.lIncumbent = false;
        this.lEarlyVote = false;
        // Default link; Start changes it for "HSP" offices and MakeMessage sets the same link for them.
        this.cURL = "ledgerapp.example/pacs";
        this.dContact = CToD(Space(0));
        this.dEmailed = CToD(Space(0));
        // With any other profile value, the fields keep their reset values and Start returns true.
        if (GLOnPROFILE == 1)
        {
            string cSecondVendors;
            cSecondVendors = "ARISTOTLE ~COMPLETE  ~CAPWIZ    ~DEMODIRECT~KNOWLEDGE ~NETFILE   ~NGP       ~PASS      ~PATTON    ~TRAILBLAZ ~VOCUS     ~WYODATA   ~MICROPAC  ~NIC       ~CAMP360   ~FECEF     ~CMDI      ~STATECRAFT~ELECTEK   ~PASOFT    ~DIRECTFILE~APW       ~CMDIC     ~FECWEBFRM ";
            // This local shadows the cICO field, and it is the value used below to seek the
            // committee summary.
            var cICO = SubStr3((string)(this.oMaster.FIELDGET(SymbolTable._fidinfo)), 1, 9);
            if ((bool)this.oMasSup.Seek(nClientNo, false, false))
            {
                this.cCandInfo = (string)this.oMasSup.FIELDGET(SymbolTable._fcandinfo);
                this.cSponsor = (string)AllTrim((string)this.oMasSup.FIELDGET(SymbolTable._fsponsor));
                if (Empty(cSponsor))
                {
                    this.cSponsor = "PAC";
                }

                // cCandInfo is treated as fixed-column text: ID in columns 1-9, state in 13-14,
                // office in 15, district in 18-20, and the name from column 26 on.
                this.cCandID = SubStr3((string)(cCandInfo), 1, 9);
                this.cState = SubStr3((string)(cCandInfo), 13, 2);
                this.cOffice = SubStr3((string)(cCandInfo), 15, 1);
                this.nDistrict = (int)Val((string)(SubStr3((string)(cCandInfo), 18, 3)));
                this.lEarlyVote = (bool)((bool)(Instr(cState, cEarlyStates)));
                // Start returns false (skip this client) when XCustomerOpponent returns true for
                // this state and district.
                if ((bool)XCustomerOpponent((string)(this.cState), this.nDistrict))
                {
                    return false;
                }

                aFLName = XFEC2AName((string)(AllTrim((string)(SubStr2((string)(cCandInfo), 26)))));
                // Elements 1 and 3 of the split name are used as first and last names; a non-empty
                // element 0 is joined with the last name to form cRefer.
                this.cFirst = (string)AllTrim((string)aFLName[1]);
                this.cLast = (string)AllTrim((string)aFLName[3]);
                string gend;
                // XGender's result "M" gives "he", "F" gives "she", and anything else falls back
                // to "you".
                gend = XGender((string)(this.cFirst), (string)(this.cBoyNames), (string)(this.cGirlNames));
                if (__StringEquals(gend, "M"))
                {
                    this.cHeShe = "he";
                }
                else if (__StringEquals(gend, "F"))
                {
                    this.cHeShe = "she";
                }
                else
                {
                    this.cHeShe = "you";
                }


                if ((bool)!Empty(aFLName[0]))
                {
                    this.cRefer = (string)((AllTrim((string)(aFLName[0])) + " ") + cLast);
                    this.cPossessive = this.cRefer + "\'s";
                }
                else
                {
                    this.cRefer = cFirst;
                    this.cPossessive = (string)((cFirst + "\'s"));
                }

            }
            else
            {
                // When there is no supplement record, blank padded values are used and the sponsor
                // is called "PAC", so the message text still reads sensibly.
                this.cCandID = Space(9);
                this.cState = Space(2);
                this.cOffice = Space(1);
                this.cCandInfo = Space(0);
                this.cSponsor = "PAC";
                this.nDistrict = 0;
                this.cLast = Space(0);
                this.cFirst = Space(0);
                this.cPossessive = "your";
            }

            if ((bool)this.oCmteSum.Seek(cICO, false, false))
            {
                this.dStartDate = (__Date)this.oCmteSum.FIELDGET(SymbolTable._start);
                this.dEndDate = (__Date)this.oCmteSum.FIELDGET(SymbolTable._end);
                this.nunitemized = (__Float)this.oCmteSum.FIELDGET(SymbolTable._unitemize);
                this.nitemized = (__Float)this.oCmteSum.FIELDGET(SymbolTable._itemized);
                this.ntotconts = (__Float)this.oCmteSum.FIELDGET(SymbolTable._tot_con);
                this.ntotdisb = (__Float)this.oCmteSum.FIELDGET(SymbolTable._totdisb);
                this.nbegbal = (__Float)this.oCmteSum.FIELDGET(SymbolTable._begincash);
                this.nendbal = (__Float)this.oCmteSum.FIELDGET(SymbolTable._endcash);
                this.cfreq = (string)this.oCmteSum.FIELDGET(SymbolTable._ffreq);
                // The committee type overrides the office taken from cCandInfo, and it is this
                // value that the HSP test below checks.
                this.cOffice = (string)this.oCmteSum.FIELDGET(SymbolTable._cmtetype);
            }

            if ((bool)Instr(cOffice, "HSP"))
            {
                this.cURL = "ledgerapp.example/candidates";
            }

            // Worked example: unitemized 4618 and itemized 24644 give 100 + 100 = 200.
            this.ntransest = ((nunitemized / 46.18) + (nitemized / 246.44));
            // A missing start date is set to January 1 of the end date's year, and the total is
            // scaled up to a full year. For a period ending June 30 of a non-leap year, nDL is 181
            // and the factor is 365/181 ≈ 2.017, so 200 becomes 403 after rounding.
            if (Empty(dStartDate))
            {
                this.dStartDate = CToD((("01/01/" + Str2((__Float)(Year(dEndDate)), 4))));
                nDL = (dEndDate + 1 - dStartDate);
                nFactor = (__Float)(365.0 / nDL);
            }
            else
            {
                nFactor = 1;
            }

            this.ntransest = (__Float)Round(ntransest * nFactor, 0);
            this.dContact = CToD(Space(10));
            this.dEmailed = CToD(Space(10));
            // Scans the same seven-wide client key as MarkContact, under whatever order is
            // current, keeping the latest non-EMAIL date and the latest EMAIL date separately.
            if ((bool)this.oVopnKsh.Seek(Str2((__Float)(nClientNo), 7), false, false))
            {
                while (__Usual.__InexactEquals(this.oVopnKsh.FIELDGET(SymbolTable._oano), nClientNo) && !oVopnKsh.EoF)
                {
                    if (!__Usual.__InexactEquals(this.oVopnKsh.FIELDGET(SymbolTable._ocode), "EMAIL") && (__Date)oVopnKsh.FIELDGET(SymbolTable._odate) > dContact)
                    {
                        this.dContact = (__Date)this.oVopnKsh.FIELDGET(SymbolTable._odate);
                    }

                    if (__Usual.__InexactEquals(this.oVopnKsh.FIELDGET(SymbolTable._ocode), "EMAIL"))
                    {
                        if ((__Date)oVopnKsh.FIELDGET(SymbolTable._odate) > dEmailed)
                        {
                            this.dEmailed = (__Date)this.oVopnKsh.FIELDGET(SymbolTable._odate);
                        }

                    }

                    this.oVopnKsh.Skip(1);
                }

            }

            // dContact excludes email contacts; a recent email prompts once below.
            if ((dContact > (XDateToday() - 8)) && !YesNoBox((("Contacted " + DToC(dContact)) + ".  Continue?"), "Recent Contact"))
            {
                return false;
            }

            // "Recent" here means after the day eight days ago, so with today as day 100, any date
            // from day 93 on triggers the prompt; answering No makes Start return false.
            if ((dEmailed > (XDateToday() - 8)) && !YesNoBox((("Emailed " + DToC(dEmailed)) + ".  Continue?"), "Recent email"))
            {
                return false;
            }

            string cCode;
            // Records are read in order and each one can set or clear lSaveYouMoney, so the last
            // matching code decides its final value.
            if ((bool)oGopnKsh.Seek(Str2((__Float)(nClientNo), 7), false, false))
            {
                while (__Usual.__InexactEquals(oGopnKsh.FIELDGET(SymbolTable._oano), nClientNo) && !oGopnKsh.EoF)
                {
                    cCode = (string)oGopnKsh.FIELDGET(SymbolTable._ocode);
                    // A code sets lSaveYouMoney when it appears inside the tilde-separated,
                    // space-padded list in cSecondVendors.
                    if ((bool)Instr(cCode, cSecondVendors))
                    {
                        this.lSaveYouMoney = true;
                    }

                    if (__StringEquals(cCode, "FECFILE") || __StringEquals(cCode, "FECWEBFR"))
                    {
                        this.lSaveYouMoney = false;
                    }

                    // An OPENR record sets lOpen only when its date's year is 2015 or later.
                    if (__StringEquals(cCode, "OPENR") && !(Year((__Date)(this.oGopnKsh.FIELDGET(SymbolTable._odate))) < 2015u))
                    {
                        this.lOpen = true;
                    }

                    if (__StringEquals(cCode, "F2"))
                    {
                        if (__StringEquals(cCode, "F2_OPEN"))
                        {
                            this.lOpen = true;
                        }
                        else if (__StringEquals(cCode, "F2_CHAL"))
                        {
                            this.lChallenge = true;
                        }
                        else if (__StringEquals(cCode, "F2_INC"))
                        {
                            this.lIncumbent = true;
                        }

                    }

                    this.oGopnKsh.Skip(1);
                }

            }

        }

        // lContinue is never changed, so the early returns above are the only way Start returns
        // false.
        return lContinue;
    }
}
