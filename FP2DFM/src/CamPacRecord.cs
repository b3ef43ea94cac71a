/*
 * Runs an edit window for one organization record, keyed by the account number held in nTemAccNo,
 * across two data tabs and a notes tab. XPreShow opens the tables and calls FillControls to copy
 * the master, second-contact, supplementary and notepad data into the controls, then calls
 * ReNewWindow to set the caption and the button labels. SaveEdits runs XValidFields and its own
 * account and duplicate checks, then writes the master record under a lock through SavePhones and
 * SaveUdefControl and commits it. Only after that commit does it call SaveSuppInfo, SaveMastr2 and
 * the notepad save. nEditMode (0 for a new record, any other value for an existing one) steers
 * every stage. Values set in PostInit and FillControls, such as the default phone descriptions,
 * aPudef and cRNotePad, are read later on the save path.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using Usual = XSharp.__Usual;

public partial class CamPacRecord : CamRecordMain
{
    /// <summary>
    /// The tab control holding the pages. Activate re-shows its current page, and both SaveEdits
    /// and XValidFields switch it back to the first page when a check on that page fails.
    /// </summary>
    protected XTabControl oDCTABCONTROL;
    /// <summary>
    /// First data page: account number, company and lookup names, both contacts' names, addresses,
    /// phones and emails, and the opt-out boxes. It also carries the NoEmail, EmailOE and Email1
    /// state that FillControls sets and XValidFields and SaveSuppInfo read.
    /// </summary>
    protected TABPAC1 oTPTABPAC1;
    /// <summary>
    /// Second data page: user-defined fields, county and district numbers, party, IDs, branch,
    /// website, sponsor and the candidate block. FedCand, StateCand and RCandSt on it are set by
    /// FillControls from the stored candidate string.
    /// </summary>
    protected TABPAC2 oTPTABPAC2;
    /// <summary>
    /// Notes page. Its NoteMLE is loaded from the notepad table by FillControls and written back by
    /// SaveEdits only when its trimmed text has changed.
    /// </summary>
    protected TabPacNote oTPTABPACNOTE;
    /// <summary>
    /// Receipts button. UpdateButtons puts the parent's ContCnt in its caption, ReNewWindow may
    /// relabel it, and in new-record mode it is disabled.
    /// </summary>
    protected XPushButton oCCPBDonor;

    /// <summary>
    /// Contacts button, labelled from the parent's VotrCnt by UpdateButtons and ReNewWindow, and
    /// disabled for a new record.
    /// </summary>
    protected XPushButton oCCPBContact;

    /// <summary>
    /// Lists button, labelled from the parent's ListCnt, and disabled for a new record.
    /// </summary>
    protected XPushButton oCCPBList;

    /// <summary>
    /// Expense button. UpdateButtons labels it "Payments" and ReNewWindow labels it "Disbursements"
    /// when the parent's DisbCnt is above zero. It is disabled for a new record.
    /// </summary>
    protected XPushButton oCCPBExpense;

    /// <summary>
    /// Items button, labelled from the parent's ItemCnt, and disabled for a new record.
    /// </summary>
    protected XPushButton oCCPBItem;

    /// <summary>
    /// Affiliates button. PBLink forwards its action to the parent. UpdateButtons disables it under
    /// any parent that is not one of the two window types it tests for.
    /// </summary>
    protected XPushButton oCCPBLink;

    protected XPushButton oCCPBSAVE;

    protected XPushButton oCCPBCancel;

    /// <summary>
    /// Help text control. FillControls hands it to each of the five user-field descriptors, and the
    /// FxHelp property exposes it.
    /// </summary>
    protected XHelpText oDCFxHelp;

    /// <summary>
    /// Re-shows whichever tab page is current when the window is activated, using a late-bound
    /// "Show" call on the page object.
    /// </summary>
    public override Usual Activate(params Usual[] x)
    {
        __InternalSend(oDCTABCONTROL.CurrentPage, "Show");
        return Usual._NIL;
    }

    /// <summary>
    /// Fills every control for the current mode. With nEditMode 0 it blanks the fields. Otherwise
    /// it reads the master record where it is positioned (after a FILE-order seek in mode "B"),
    /// then looks up the second-contact and supplementary records by account number and loads the
    /// notepad. It also builds aPudef and captures cRNotePad, both of which the save path needs.
    /// </summary>
    public virtual Usual FillControls(params Usual[] x)
    {
        string cCandInfo;
        string cType;
        string cCandState;
        string cPhoneHelp;

        // cType stays a single blank in new-record mode, so none of the type-dependent code below
        // ever sees "F" or "N" there.
        cType = Space(1);
        // Starts as 50 blanks so the candidate offsets below still work when no supplementary
        // record exists. For a type "F" record without one, the state comes out as two blanks and
        // the name text as the 25 blanks from position 26.
        cCandInfo = Space(50);
        // The account number control is filled in both modes. For a new record it shows whatever
        // number the caller placed in nTemAccNo before the window was shown.
        IVarPut(Usual.ToObject(oTPTABPAC1.AccSLE), "Buffer", nTemAccNo);

        // Button captions and tooltips are set from the parent's counts before any data is loaded.
        // ReNewWindow may relabel them later for an existing record.
        UpdateButtons();

        // This holds the five user-defined field descriptors, in order 1–5, that FillUdefControls
        // and SaveUdefControl index by position.
        aPudef = new __Array();
        // Each descriptor gets the caption label, the four alternative editors (text, date, number
        // and code list), the description control, the shared help text and the right edge from
        // tab 2. The later loops compare each element with the type letters "C", "D" and "N" to
        // pick which editor to read or write.
        AAdd(aPudef, XInitUdef(1, (XFixedText)Usual.ToObject(oTPTABPAC2.FxUDef1), (XTextSLE)Usual.ToObject(oTPTABPAC2.UDef1CSLE), (XDateSLE)Usual.ToObject(oTPTABPAC2.UDef1DSLE), (XNumberSLE)Usual.ToObject(oTPTABPAC2.UDef1NSLE), (XListSLE)Usual.ToObject(oTPTABPAC2.Code1SLE), (XDescControl)Usual.ToObject(oTPTABPAC2.Desc1SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABPAC2.UdefRight));
        AAdd(aPudef, XInitUdef(2, (XFixedText)Usual.ToObject(oTPTABPAC2.FxUDef2), (XTextSLE)Usual.ToObject(oTPTABPAC2.UDef2CSLE), (XDateSLE)Usual.ToObject(oTPTABPAC2.UDef2DSLE), (XNumberSLE)Usual.ToObject(oTPTABPAC2.UDef2NSLE), (XListSLE)Usual.ToObject(oTPTABPAC2.Code2SLE), (XDescControl)Usual.ToObject(oTPTABPAC2.Desc2SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABPAC2.UdefRight));
        AAdd(aPudef, XInitUdef(3, (XFixedText)Usual.ToObject(oTPTABPAC2.FxUDef3), (XTextSLE)Usual.ToObject(oTPTABPAC2.UDef3CSLE), (XDateSLE)Usual.ToObject(oTPTABPAC2.UDef3DSLE), (XNumberSLE)Usual.ToObject(oTPTABPAC2.UDef3NSLE), (XListSLE)Usual.ToObject(oTPTABPAC2.Code3SLE), (XDescControl)Usual.ToObject(oTPTABPAC2.Desc3SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABPAC2.UdefRight));
        AAdd(aPudef, XInitUdef(4, (XFixedText)Usual.ToObject(oTPTABPAC2.FxUDef4), (XTextSLE)Usual.ToObject(oTPTABPAC2.UDef4CSLE), (XDateSLE)Usual.ToObject(oTPTABPAC2.UDef4DSLE), (XNumberSLE)Usual.ToObject(oTPTABPAC2.UDef4NSLE), (XListSLE)Usual.ToObject(oTPTABPAC2.Code4SLE), (XDescControl)Usual.ToObject(oTPTABPAC2.Desc4SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABPAC2.UdefRight));
        AAdd(aPudef, XInitUdef(5, (XFixedText)Usual.ToObject(oTPTABPAC2.FxUDef5), (XTextSLE)Usual.ToObject(oTPTABPAC2.UDef5CSLE), (XDateSLE)Usual.ToObject(oTPTABPAC2.UDef5DSLE), (XNumberSLE)Usual.ToObject(oTPTABPAC2.UDef5NSLE), (XListSLE)Usual.ToObject(oTPTABPAC2.Code5SLE), (XDescControl)Usual.ToObject(oTPTABPAC2.Desc5SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABPAC2.UdefRight));

        // Each phone starts with the default description from setup. A non-empty stored
        // description replaces it further down.
        IVarPut(Usual.ToObject(oTPTABPAC1.Ph1DescSLE), "Buffer", cPhone1);
        IVarPut(Usual.ToObject(oTPTABPAC1.Ph2DescSLE), "Buffer", cPhone2);
        IVarPut(Usual.ToObject(oTPTABPAC1.Ph3DescSLE), "Buffer", cPhone3);
        // The second contact's phones 5, 6 and 7 reuse the same three setup defaults as phones 1,
        // 2 and 3, pairwise.
        IVarPut(Usual.ToObject(oTPTABPAC1.Ph5DescSLE), "Buffer", cPhone1);
        IVarPut(Usual.ToObject(oTPTABPAC1.Ph6DescSLE), "Buffer", cPhone2);
        IVarPut(Usual.ToObject(oTPTABPAC1.Ph7DescSLE), "Buffer", cPhone3);

        // For a new record, every text control is set to an empty string so the form starts blank.
        // The phone descriptions keep the defaults just assigned.
        if (nEditMode == 0)
        {
            IVarPut(Usual.ToObject(oTPTABPAC1.DescSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.LookupSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.SponsorSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.LocSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Prefix1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.FName1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Middle1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.LName1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Suffix1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Title1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Greeting1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Addr11SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Addr21SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.City1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.State1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Zip1SLE), "Buffer", Space(0));

            IVarPut(Usual.ToObject(oTPTABPAC1.Prefix2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.FName2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Middle2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.LName2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Suffix2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Title2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Greeting2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Addr12SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Addr22SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.City2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.State2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Zip2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.EMail2SLE), "Buffer", Space(0));
            // Phone numbers and fax are cleared, but their description controls are not, so a new
            // record shows the setup defaults beside empty numbers.
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone3SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.FaxSLE), "Buffer", Space(0));

            IVarPut(Usual.ToObject(oTPTABPAC1.Phone5SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone6SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone7SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Fax2SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph1ExtSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph2ExtSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph3ExtSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph5ExtSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph6ExtSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph7ExtSLE), "Buffer", Space(0));
            // The op-warning text and both five-character nixie fields start empty for a new
            // record.
            IVarPut(Usual.ToObject(oTPTABPAC1.OpWarnSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Nixie1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.Nixie2SLE), "Buffer", Space(0));

            // Only the text editors of the user fields are cleared here. The date, number and
            // code-list editors are not touched, and FillUdefControls is not called in this
            // branch.
            IVarPut(Usual.ToObject(oTPTABPAC2.UDef1CSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.UDef2CSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.UDef3CSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.UDef4CSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.UDef5CSLE), "Buffer", Space(0));

            IVarPut(Usual.ToObject(oTPTABPAC2.CountySLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.PartySLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.FedIDSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.StateIDSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC1.EMail1SLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.WebsiteSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.CommTypeSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.CandIDSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.OfficeSLE), "Buffer", Space(0));
            IVarPut(Usual.ToObject(oTPTABPAC2.DistrictSLE), "Buffer", Space(0));

            // A new record defaults to the logged-on branch.
            IVarPut(Usual.ToObject(oTPTABPAC2.BranchSLE), "BranchNo", GLOnBRANCHNO);
            // With no committee type yet, the candidate block on tab 2 is disabled for a new
            // record.
            oTPTABPAC2.EnableDisableCandInfo(0);
        }
        else
        {
            // In mode "B" the master is repositioned on FILE order by account number before its
            // fields are read.
            if (__StringEquals(cTip, "B"))
            {
                // The seek result is not checked, so the fields below come from wherever the
                // master then stands. In other modes the master is expected to be positioned on
                // the record already.
                oIvMaster.SetOrder("FILE");
                oIvMaster.Seek(nTemAccNo, false, false);
            }

            // The committee type code read here decides the candidate handling further down and is
            // shown as text through XSayCommType.
            cType = (string)oIvMaster.FIELDGET(SymbolTable._ftype);
            // Character fields are fixed-width on disk, so each one is right-trimmed before
            // display. For example, a stored "ACME      " shows as "ACME".
            IVarPut(Usual.ToObject(oTPTABPAC1.DescSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcompany)));
            IVarPut(Usual.ToObject(oTPTABPAC1.LookupSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._flookup)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Prefix1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fpref)));
            IVarPut(Usual.ToObject(oTPTABPAC1.FName1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ffirst)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Middle1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmiddle)));
            IVarPut(Usual.ToObject(oTPTABPAC1.LName1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._flast)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Suffix1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fsuff)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Title1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ftitle)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Greeting1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fgreeting)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Addr11SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._faddr1)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Addr21SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._faddr2)));
            IVarPut(Usual.ToObject(oTPTABPAC1.City1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)));
            IVarPut(Usual.ToObject(oTPTABPAC1.State1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstate)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Zip1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fzip)));
            // If there is no second-contact record, its controls are cleared and the phone
            // descriptions are reset to the setup defaults.
            if ((bool)oIvMastr2.Seek(nTemAccNo, false, false))
            {
                // These reads come from the second-contact record that the seek above positioned
                // on, using the same field names as the master.
                IVarPut(Usual.ToObject(oTPTABPAC1.Prefix2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fpref)));
                IVarPut(Usual.ToObject(oTPTABPAC1.FName2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ffirst)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Middle2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fmiddle)));
                IVarPut(Usual.ToObject(oTPTABPAC1.LName2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._flast)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Suffix2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fsuff)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Title2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ftitle)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Greeting2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fgreeting)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Addr12SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._faddr1)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Addr22SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._faddr2)));
                IVarPut(Usual.ToObject(oTPTABPAC1.City2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fcity)));
                IVarPut(Usual.ToObject(oTPTABPAC1.State2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fstate)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Zip2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fzip)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Phone5SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ft1)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Phone6SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ft2)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Phone7SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ft3)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Fax2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ffax)));
                // Only the first five characters of the mail field go to the nixie box. SaveMastr2
                // writes that box back padded to five characters.
                IVarPut(Usual.ToObject(oTPTABPAC1.Nixie2SLE), "Buffer", SubStr3((string)oIvMastr2.FIELDGET(SymbolTable._fmail), 1, 5));

                if (!Empty(oIvMastr2.FIELDGET(SymbolTable._ft1desc)))
                {
                    // A non-empty stored description is put in as it is, without the right-trim
                    // used for the other fields.
                    IVarPut(Usual.ToObject(oTPTABPAC1.Ph5DescSLE), "Buffer", oIvMastr2.FIELDGET(SymbolTable._ft1desc));
                }
                if (!Empty(oIvMastr2.FIELDGET(SymbolTable._ft2desc)))
                {
                    IVarPut(Usual.ToObject(oTPTABPAC1.Ph6DescSLE), "Buffer", oIvMastr2.FIELDGET(SymbolTable._ft2desc));
                }
                if (!Empty(oIvMastr2.FIELDGET(SymbolTable._ft3desc)))
                {
                    IVarPut(Usual.ToObject(oTPTABPAC1.Ph7DescSLE), "Buffer", oIvMastr2.FIELDGET(SymbolTable._ft3desc));
                }

                IVarPut(Usual.ToObject(oTPTABPAC1.EMail2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._femail)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph5ExtSLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ft1ext)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph6ExtSLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ft2ext)));
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph7ExtSLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ft3ext)));
            }
            else
            {
                IVarPut(Usual.ToObject(oTPTABPAC1.Prefix2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.FName2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Middle2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.LName2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Suffix2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Title2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Greeting2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Addr12SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Addr22SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.City2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.State2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Zip2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Phone5SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Phone6SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Phone7SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Fax2SLE), "Buffer", Space(0));
                // These resets matter because the found branch may not run. They put the three
                // setup defaults back on the second-contact descriptions.
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph5DescSLE), "Buffer", cPhone1);
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph6DescSLE), "Buffer", cPhone2);
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph7DescSLE), "Buffer", cPhone3);
                IVarPut(Usual.ToObject(oTPTABPAC1.EMail2SLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph5ExtSLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph6ExtSLE), "Buffer", Space(0));
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph7ExtSLE), "Buffer", Space(0));
            }

            IVarPut(Usual.ToObject(oTPTABPAC2.LocSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fploc)));
            // The primary contact's nixie is the first five characters of the master mail field.
            // SaveEdits rebuilds that field from this box plus the untouched rest.
            IVarPut(Usual.ToObject(oTPTABPAC1.Nixie1SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5));

            IVarPut(Usual.ToObject(oTPTABPAC2.CountySLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcounty)));
            // The county label on tab 1 copies the current text of tab 2's county description
            // control, read right after the county code has been put in.
            IVarPut(Usual.ToObject(oTPTABPAC1.FxCounty), "Buffer", RTrim((string)IVarGet(Usual.ToObject(oTPTABPAC2.CountyDSLE), "CurrentText")));
            IVarPut(Usual.ToObject(oTPTABPAC2.PartySLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fparty)));
            IVarPut(Usual.ToObject(oTPTABPAC2.StateIDSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstid)));
            // The ID info passes through XStrip2PlainText both here and when SaveEdits stores it.
            IVarPut(Usual.ToObject(oTPTABPAC2.FedIDSLE), "Buffer", XStrip2PlainText((string)oIvMaster.FIELDGET(SymbolTable._fidinfo)));
            // The stored one-letter type is shown as text. SaveEdits turns the text back into a
            // code with XGetCommType.
            IVarPut(Usual.ToObject(oTPTABPAC2.CommTypeSLE), "Buffer", XSayCommType(cType));
            // District numbers are formatted with no decimals and then trimmed. A congressional
            // value of 7 becomes " 7" at width 2 and then "7". The house number uses width 3.
            // SaveEdits parses them back with Val.
            IVarPut(Usual.ToObject(oTPTABPAC2.CongSLE), "Buffer", AllTrim(NtoC((__Float)oIvMaster.FIELDGET(SymbolTable._fcong), 2, 0)));
            IVarPut(Usual.ToObject(oTPTABPAC2.SenateSLE), "Buffer", AllTrim(NtoC((__Float)oIvMaster.FIELDGET(SymbolTable._fsenate), 2, 0)));
            IVarPut(Usual.ToObject(oTPTABPAC2.HouseSLE), "Buffer", AllTrim(NtoC((__Float)oIvMaster.FIELDGET(SymbolTable._fhouse), 3, 0)));
            // The occupation code goes in without trimming, and its description is right-trimmed
            // on the next line.
            IVarPut(Usual.ToObject(oTPTABPAC2.OccuSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._focc));
            IVarPut(Usual.ToObject(oTPTABPAC2.OccuDSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._foccu)));
            // The branch control is set through its BranchNo property, not its text buffer, both
            // here and when saving.
            IVarPut(Usual.ToObject(oTPTABPAC2.BranchSLE), "BranchNo", oIvMaster.FIELDGET(SymbolTable._fbranch));
            IVarPut(Usual.ToObject(oTPTABPAC2.PBDetails), "ToolTipText", DetailsTip());
            // FillUdefControls needs the aPudef array built above and the master still on this
            // record.
            FillUdefControls();

            // The supplementary record is optional. When it is missing, the website, sponsor and
            // op-warning controls and EmailOE are not written here, and cCandInfo stays all
            // blanks.
            if ((bool)oIvMasSup.Seek(nTemAccNo, false, false))
            {
                IVarPut(Usual.ToObject(oTPTABPAC2.WebsiteSLE), "Buffer", RTrim((string)oIvMasSup.FIELDGET(SymbolTable._fwebsite)));
                IVarPut(Usual.ToObject(oTPTABPAC2.SponsorSLE), "Buffer", RTrim((string)oIvMasSup.FIELDGET(SymbolTable._fsponsor)));
                IVarPut(Usual.ToObject(oTPTABPAC1.OpWarnSLE), "Buffer", RTrim((string)oIvMasSup.FIELDGET(SymbolTable._fopwarn)));
                // EmailOE is the raw opt-out text. XValidFields parses a date and an address from
                // it, and SaveSuppInfo writes it back unchanged.
                oTPTABPAC1.EmailOE = RTrim((string)oIvMasSup.FIELDGET(SymbolTable._femailoe));
                cCandInfo = (string)oIvMasSup.FIELDGET(SymbolTable._fcandinfo);
            }

            // Only types "F" and "N" load the candidate block. "F" checks the federal box and sets
            // FedCand, and "N" checks the state box and sets StateCand. Any other type clears both
            // flags and disables the block.
            if (__StringEquals(cType, "F") || __StringEquals(cType, "N"))
            {
                // The offsets match the layout written by SaveSuppInfo: state at 13–14, office at
                // 15–17, district at 18–20, jurisdiction at 21–23, oppose flag at 25, and the name
                // from 26 on.
                cCandState = SubStr3(cCandInfo, 13, 2);
                // XFEC2AName splits the stored name into an array that the assignments below read
                // as 1 first, 2 middle, 3 last and 4 suffix.
                __Array aNames = XFEC2AName(SubStr2(cCandInfo, 26));
                if (__StringEquals(cType, "F"))
                {
                    oTPTABPAC2.FedCand = true;
                    IVarPut(Usual.ToObject(oTPTABPAC2.FedCBX), "Checked", true);
                }
                else
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.StateCBX), "Checked", true);
                    oTPTABPAC2.StateCand = true;
                }

                // The jurisdiction and office lists are rebuilt for this state and type before
                // values are put in them. The jurisdiction code below is looked up in the rebuilt
                // RefArray.
                XSetJuris(cCandState, cType, (XArraySLE)Usual.ToObject(oTPTABPAC2.JurisSLE));
                XSetOffice(cCandState, cType, (XArraySLE)Usual.ToObject(oTPTABPAC2.OfficeSLE));

                IVarPut(Usual.ToObject(oTPTABPAC2.CandIDSLE), "Buffer", RTrim(SubStr3(cCandInfo, 1, 12)));
                // The office is set through the list's Value property with the three-character
                // code at positions 15 to 17. SaveSuppInfo later reads the chosen row's code back
                // through ArrayIdx.
                IVarPut(Usual.ToObject(oTPTABPAC2.OfficeSLE), "Value", SubStr3(cCandInfo, 15, 3));
                IVarPut(Usual.ToObject(oTPTABPAC2.DistrictSLE), "Buffer", RTrim(SubStr3(cCandInfo, 18, 3)));
                // Position 25 holds "O" when the committee opposes the candidate. Anything else,
                // including the "S" that SaveSuppInfo writes, leaves the box unchecked.
                IVarPut(Usual.ToObject(oTPTABPAC2.OpposeCBX), "Checked", __StringEquals(SubStr3(cCandInfo, 25, 1), "O"));
                // The three-character jurisdiction code is matched against the list's reference
                // array, and the text XSayADesc returns is shown.
                IVarPut(Usual.ToObject(oTPTABPAC2.JurisSLE), "Buffer", RTrim(XSayADesc(SubStr3(cCandInfo, 21, 3), (__Array)IVarGet(Usual.ToObject(oTPTABPAC2.JurisSLE), "RefArray"), 2)));
                IVarPut(Usual.ToObject(oTPTABPAC2.CandStSLE), "Buffer", RTrim(cCandState));

                IVarPut(Usual.ToObject(oTPTABPAC2.CandLNameSLE), "Buffer", aNames[3]);
                IVarPut(Usual.ToObject(oTPTABPAC2.CandFNameSLE), "Buffer", aNames[1]);
                IVarPut(Usual.ToObject(oTPTABPAC2.CandMNameSLE), "Buffer", aNames[2]);
                IVarPut(Usual.ToObject(oTPTABPAC2.CandSuffixSLE), "Buffer", aNames[4]);

                // The loaded candidate state is also kept on tab 2 in RCandSt, alongside the state
                // shown in CandStSLE.
                oTPTABPAC2.RCandSt = cCandState;
                oTPTABPAC2.EnableDisableCandInfo(1);
            }
            else
            {
                // Both flags are cleared so tab 2 sees no candidate type for this record.
                oTPTABPAC2.FedCand = false;
                oTPTABPAC2.StateCand = false;
                oTPTABPAC2.EnableDisableCandInfo(0);
            }

            // Primary phones load after the candidate block. Their descriptions replace the setup
            // defaults only when the stored description is non-empty.
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft1)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone2SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft2)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Phone3SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft3)));
            IVarPut(Usual.ToObject(oTPTABPAC1.FaxSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ffax)));
            if (!Empty(oIvMaster.FIELDGET(SymbolTable._ft1desc)))
            {
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph1DescSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._ft1desc));
            }
            if (!Empty(oIvMaster.FIELDGET(SymbolTable._ft2desc)))
            {
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph2DescSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._ft2desc));
            }
            if (!Empty(oIvMaster.FIELDGET(SymbolTable._ft3desc)))
            {
                IVarPut(Usual.ToObject(oTPTABPAC1.Ph3DescSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._ft3desc));
            }
            IVarPut(Usual.ToObject(oTPTABPAC1.EMail1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._femail)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph1ExtSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft1ext)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph2ExtSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft2ext)));
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph3ExtSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft3ext)));

            // The stored email is also kept in the page's Email1 state, apart from the text box.
            oTPTABPAC1.Email1 = RTrim((string)oIvMaster.FIELDGET(SymbolTable._femail));
            // Opt-out flags are read from positions 3 (email), 4 (calls) and 5 (mail) of the
            // options field. Either "Y" or "X" counts as set.
            if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 3, 1), "YX"))
            {
                IVarPut(Usual.ToObject(oTPTABPAC1.NoEmailCBX), "Checked", true);
                // NoEmail records that the record was loaded with email opt-out set. XValidFields
                // uses it to catch the box being unchecked later.
                oTPTABPAC1.NoEmail = true;
                oTPTABPAC1.EnableDisableEmails(0);
            }

            // When a flag is not set, its box is not written in this method. The three boxes are
            // never explicitly unchecked here.
            if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 4, 1), "YX"))
            {
                IVarPut(Usual.ToObject(oTPTABPAC1.NoCallsCBX), "Checked", true);
                // No-calls disables the phone controls on tab 1 but keeps no separate state flag,
                // unlike no-email.
                oTPTABPAC1.EnableDisablePhones(0);
            }

            if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 5, 1), "YX"))
            {
                IVarPut(Usual.ToObject(oTPTABPAC1.NoMailCBX), "Checked", true);
                // The 5 characters after the no-mail flag (positions 6–10) hold the no-mail text
                // shown next to the box.
                IVarPut(Usual.ToObject(oTPTABPAC1.NoMailSLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5));
            }
        }

        // The address controls are disabled in both modes after filling.
        oTPTABPAC1.DisableAddr();
        // The help message is attached only to description boxes that are still empty, for example
        // when both the stored description and the setup default are blank.
        cPhoneHelp = "Enter the phone description (15 spaces).  You can enter a DEFAULT description in Program Setup.";
        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Ph1DescSLE), "Buffer")))
        {
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph1DescSLE), "ParentMs", cPhoneHelp);
        }

        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Ph2DescSLE), "Buffer")))
        {
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph2DescSLE), "ParentMs", cPhoneHelp);
        }

        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Ph3DescSLE), "Buffer")))
        {
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph3DescSLE), "ParentMs", cPhoneHelp);
        }

        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Ph5DescSLE), "Buffer")))
        {
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph5DescSLE), "ParentMs", cPhoneHelp);
        }

        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Ph6DescSLE), "Buffer")))
        {
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph6DescSLE), "ParentMs", cPhoneHelp);
        }

        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Ph7DescSLE), "Buffer")))
        {
            IVarPut(Usual.ToObject(oTPTABPAC1.Ph7DescSLE), "ParentMs", cPhoneHelp);
        }

        // The notepad is keyed by the account number formatted to 7 characters with no decimals,
        // so 1234 becomes "   1234". SaveEdits uses the same key.
        Startup.Functions.XLoadNotepad(NtoC((__Float)nTemAccNo, 7, 0), (XMultiLineEdit)Usual.ToObject(oTPTABPACNOTE.NoteMLE), oIvNotePad);
        // This baseline is compared in SaveEdits to decide whether the notepad needs saving.
        cRNotePad = AllTrim((string)IVarGet(Usual.ToObject(oTPTABPACNOTE.NoteMLE), "Buffer"));  // Original value of note pad
        // The county code is padded to 3 characters.
        cCountyCode = PadR(IVarGet(Usual.ToObject(oTPTABPAC2.CountySLE), "CurrentText"), 3, " ");
        // Callers get NIL in every case. The method signals nothing through its return value.
        return Usual._NIL;
    }

    /// <summary>
    /// For each of the 5 user fields, this loads the stored value into the control that matches the
    /// field's type ("C", "D" or "N"). A "C" field flagged "Y" or "X" in setup column 1 uses the
    /// code list control instead of the text box.
    /// </summary>
    public virtual Usual FillUdefControls(params Usual[] x)
    {
        // y counts from 1 to 5. aPudef and the rows of GLOaPUDEF are zero-based, hence y - 1.
        // Column 1 of a row holds the code-list flag and column 3 the field length.
        byte y;
        y = 1;
        while (y <= 5)
        {
            // A user field whose type is none of "C", "D" or "N" leaves all of its controls
            // untouched.
            if (Usual.__InexactEquals(aPudef[y - 1], "C"))
            {
                // The flag counts as set when it occurs within "YX", so either "Y" or "X" switches
                // that field to the code-list editor.
                if (Instr((string)GLOaPUDEF[y - 1, 1], "YX"))
                {
                    if (y == 1)
                    {
                        // The width is the setup length times 10 pixels. For example, a length of
                        // 5 gives 50 pixels, with a height of 20.
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code1SLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[0, 3] * 10, 20)));
                        // Text values are fully trimmed before display. Date and number values
                        // below are passed through as read.
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code1SLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef1)));
                    }
                    else if (y == 2)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code2SLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[1, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code2SLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef2)));
                    }
                    else if (y == 3)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code3SLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[2, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code3SLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef3)));
                    }
                    else if (y == 4)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code4SLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[3, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code4SLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef4)));
                    }
                    else if (y == 5)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code5SLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[4, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.Code5SLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef5)));
                    }
                }
                else
                {
                    if (y == 1)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef1CSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[0, 3] * 10, 20)));
                        // The plain text editor gets the same width rule as the code list, 10
                        // pixels per character of setup length.
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef1CSLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef1)));
                    }
                    else if (y == 2)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef2CSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[1, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef2CSLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef2)));
                    }
                    else if (y == 3)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef3CSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[2, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef3CSLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef3)));
                    }
                    else if (y == 4)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef4CSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[3, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef4CSLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef4)));
                    }
                    else if (y == 5)
                    {
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef5CSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[4, 3] * 10, 20)));
                        IVarPut(Usual.ToObject(oTPTABPAC2.UDef5CSLE), "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef5)));
                    }
                }
            }
            else if (Usual.__InexactEquals(aPudef[y - 1], "D"))
            {
                if (y == 1)
                {
                    // Date fields are copied as stored into the date editor, with no resizing.
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef1DSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef1));
                }
                else if (y == 2)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef2DSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef2));
                }
                else if (y == 3)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef3DSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef3));
                }
                else if (y == 4)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef4DSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef4));
                }
                else if (y == 5)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef5DSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef5));
                }
            }
            else if (Usual.__InexactEquals(aPudef[y - 1], "N"))
            {
                if (y == 1)
                {
                    // Numeric fields use 8 pixels per character. For example, a length of 5 gives
                    // 40 pixels.
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef1NSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[0, 3] * 8, 20)));
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef1NSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef1));
                }
                else if (y == 2)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef2NSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[1, 3] * 8, 20)));
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef2NSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef2));
                }
                else if (y == 3)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef3NSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[2, 3] * 8, 20)));
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef3NSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef3));
                }
                else if (y == 4)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef4NSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[3, 3] * 8, 20)));
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef4NSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef4));
                }
                else if (y == 5)
                {
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef5NSLE), "Size", new Usual(new VO.Dimension(GLOaPUDEF[4, 3] * 8, 20)));
                    IVarPut(Usual.ToObject(oTPTABPAC2.UDef5NSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef5));
                }
            }
            ++y;
        }
        // Returns true after all five fields, whatever their types were.
        return true;
    }

    public override Usual PBCancel(params Usual[] x)
    {
        // The parent is told before the base cancel runs.
        __InternalSend(new Usual(oParentWD), "CallBackFromCancel");
        // The base cancel runs with no arguments, after the parent has been told through
        // CallBackFromCancel.
        base.PBCancel();
        return Usual._NIL;
    }

    public override Usual PBLink(params Usual[] x)
    {
        // The link request goes to the parent with the key "2", the same key PostInit stores in
        // cKey, and the tab 1 page object.
        __InternalSend(new Usual(oParentWD), "PBLink", "2", new Usual(oTPTABPAC1));
        return Usual._NIL;
    }

    /// <summary>
    /// Loads setup-derived defaults and mode flags. FillControls reads cPhone1 to cPhone3,
    /// SaveEdits reads lCountyWarn and cKey, and XWindowAxit and SaveEdits read lActionCall.
    /// </summary>
    public override Usual PostInit(params Usual[] x)
    {
        string cPhs;

        cPhs = (string)GLOoIVSETSYS.FIELDGET(SymbolTable._fpphones);
        // The setup field holds three default phone descriptions of 15 characters each, at
        // positions 1, 16 and 31.
        cPhone1 = RTrim(SubStr3(cPhs, 1, 15));
        // Each default is right-trimmed, so a description shorter than 15 characters loses its
        // padding.
        cPhone2 = RTrim(SubStr3(cPhs, 16, 15));
        cPhone3 = RTrim(SubStr3(cPhs, 31, 15));
        // Position 26 of the setup flags ("Y" or "X") turns on the confirmation before a changed
        // county is saved.
        lCountyWarn = Instr(SubStr3((string)GLOoIVSETSYS.FIELDGET(SymbolTable._fudfclnt), 26, 1), "YX");
        // With lActionCall true, XWindowAxit leaves the master table open, and SaveEdits asks the
        // parent to renew itself after an edit.
        lActionCall = true;
        // This key is written into the key field of every new master record that SaveEdits
        // appends.
        cKey = "2";
        cTip = "A";                 // add mode
        // ClipperKeys takes the global setting for this window.
        ClipperKeys = GLOlCLIPPERKEYS;
        return Usual._NIL;
    }

    /// <summary>
    /// Sets the window caption and the button state for the current mode. It does nothing to them
    /// unless the master table object exists and is open.
    /// </summary>
    public virtual Usual ReNewWindow(params Usual[] x)
    {
        // The global codes table is switched to its CODE order on every call, whether or not the
        // master is open.
        GLOoIVCODES0.SetOrder("CODE");
        if (oIvMaster != null && !(bool)oIvMaster.Closed)
        {
            if (nEditMode == 0)
            {
                cCapFixed = "PAC/Company New ... ";
                // A new window's caption includes the proposed account number. For 1501 it reads
                // "PAC/Company New ... 1501".
                Caption = cCapFixed + AllTrim(Str1(nTemAccNo));
                // All six related-record buttons are disabled in new-record mode, and nothing in
                // this document enables them again.
                oCCPBDonor.Disable();
                oCCPBContact.Disable();
                oCCPBList.Disable();
                oCCPBExpense.Disable();
                oCCPBItem.Disable();
                oCCPBLink.Disable();
            }
            else
            {
                cCapFixed = "PAC/Company Edit .. ";
                // The edit caption appends the stored company field as read, without trimming.
                Caption = (Usual)cCapFixed + oIvMaster.FIELDGET(SymbolTable._fcompany);

                // The captions show each count from the parent window. For a zero count the
                // caption is left as set by UpdateButtons.
                if (IVarGet(oParentWD, "ContCnt") > 0)
                {
                    oCCPBDonor.Caption = "Receipts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ContCnt"), 3)) + ")";
                }

                if (IVarGet(oParentWD, "ListCnt") > 0)
                {
                    oCCPBList.Caption = "Lists (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ListCnt"), 3)) + ")";
                }

                if (IVarGet(oParentWD, "VotrCnt") > 0)
                {
                    oCCPBContact.Caption = "Contacts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "VotrCnt"), 3)) + ")";
                }

                if (IVarGet(oParentWD, "DisbCnt") > 0)
                {
                    // For a non-zero count this relabels the expense button "Disbursements (n)",
                    // replacing the "Payments (n)" caption set by UpdateButtons. Tooltips are not
                    // changed here.
                    oCCPBExpense.Caption = "Disbursements (" + LTrim(Str2((__Float)IVarGet(oParentWD, "DisbCnt"), 3)) + ")";
                }

                if (IVarGet(oParentWD, "ItemCnt") > 0)
                {
                    oCCPBItem.Caption = "Items (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ItemCnt"), 3)) + ")";
                }

                if (IVarGet(oParentWD, "LinkCnt") > 0)
                {
                    oCCPBLink.Caption = "Affiliates (" + LTrim(Str2((__Float)IVarGet(oParentWD, "LinkCnt"), 3)) + ")";
                }
            }
        }
        return Usual._NIL;
    }

    /// <summary>
    /// Saves the form and returns false to keep the user editing, or true when the window is done,
    /// including when the user declines at the duplicate prompt. The master is written and
    /// committed first. The supplementary, second-contact and notepad writes follow, and then the
    /// parent is notified.
    /// </summary>
    public override Usual SaveEdits(params Usual[] x)
    {
        uint nOldAccNo;
        string cFirst;
        string cLast;
        string cCommType;
        string cMailRest;
        string cOptions;
        string cMsg;
        string cNoMail;

        // XValidFields shows its own message and sets focus before returning false.
        if (!(bool)XValidFields())
        {
            return false;
        }

        // In edit mode the account control was disabled by XPreShow, so this reads back the loaded
        // number. In new mode it is whatever the user typed.
        nTemAccNo = (uint)IVarGet(Usual.ToObject(oTPTABPAC1.AccSLE), "Buffer");

        // The names are trimmed in the controls themselves, so both the duplicate comparison and
        // the stored values use the trimmed text.
        IVarPut(Usual.ToObject(oTPTABPAC1.FName1SLE), "Buffer", AllTrim((string)IVarGet(Usual.ToObject(oTPTABPAC1.FName1SLE), "Buffer")));
        IVarPut(Usual.ToObject(oTPTABPAC1.LName1SLE), "Buffer", AllTrim((string)IVarGet(Usual.ToObject(oTPTABPAC1.LName1SLE), "Buffer")));

        cFirst = (string)IVarGet(Usual.ToObject(oTPTABPAC1.FName1SLE), "Buffer");
        cLast = (string)IVarGet(Usual.ToObject(oTPTABPAC1.LName1SLE), "Buffer");

        // Account numbers must lie in 1..9999998. That keeps them within the 7 digits used by NtoC
        // for the notepad key and by the duplicate message.
        if (nTemAccNo <= 0 || nTemAccNo >= 9999999)
        {
            // An out-of-range number stops the save before any table is repositioned.
            MsgBox("Account number is out of limits ...", Caption, 16u);
            __InternalSend(oTPTABPAC1.AccSLE, "SetFocus");
            if (Usual.__InexactNotEquals(oDCTABCONTROL.SelectedTab, SymbolTable._tabpac1))
            {
                oDCTABCONTROL.SelectTab(SymbolTable._tabpac1);
            }
            return false;
        }

        // The duplicate scan starts at the first record whose last name matches the upper-cased
        // typed last name on the NAME order.
        oIvMaster.SetOrder("NAME");
        // This scan moves the record pointer on the NAME order. The FILE-order seeks below must
        // come after it to reposition on this account before anything is written.
        if ((bool)oIvMaster.Seek(Upper(cLast), false, false))
        {
            // Names compare after right-trim and upper-casing, so a typed "smith" matches a stored
            // "SMITH     ". The loop ends at the first different last name or at end of file.
            while (Upper(RTrim((string)oIvMaster.FIELDGET(SymbolTable._flast))) == Upper(cLast) && !(bool)oIvMaster.EoF)
            {
                // Same first name and a different account number. The record being edited is
                // skipped by the account test.
                if (Upper(RTrim((string)oIvMaster.FIELDGET(SymbolTable._ffirst))) == Upper(cFirst) && Usual.__InexactNotEquals(oIvMaster.FIELDGET(SymbolTable._fano), nTemAccNo))
                {
                    // A record counts as a near-duplicate only if it has the same last and first
                    // name (case-insensitive), a different account number, and phone 1 or phone 2
                    // equal to what was typed.
                    if (oIvMaster.FIELDGET(SymbolTable._ft1) == IVarGet(Usual.ToObject(oTPTABPAC1.Phone1SLE), "Buffer") || oIvMaster.FIELDGET(SymbolTable._ft2) == IVarGet(Usual.ToObject(oTPTABPAC1.Phone2SLE), "Buffer"))
                    {
                        // The similar account is shown trimmed from a width of 7, and the names
                        // and phones as stored.
                        Usual uSimilar = "A Similar Record Found:\r\n\r\n" +
                            "Acc No:  " + LTrim(RTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fano), 7))) + "\r\n" +
                            "F.Name:  ";
                        uSimilar = uSimilar + oIvMaster.FIELDGET(SymbolTable._ffirst) + "\r\n" +
                            "L.Name:  " + oIvMaster.FIELDGET(SymbolTable._flast) + "\r\n" +
                            "Phone1:  " + oIvMaster.FIELDGET(SymbolTable._ft1) + "\r\n" +
                            "Phone2:  " + oIvMaster.FIELDGET(SymbolTable._ft2) + "\r\n" + "\r\n" +
                            "Do You Still Wish to Save This Entry?";
                        if (!YesNoBox(uSimilar, Caption))
                        {
                            // Answering No ends the save without writing. It returns true so the
                            // caller treats the window as handled, not as a validation failure.
                            return true;
                        }
                        // Only the first similar record is shown. After the user agrees once, the
                        // scan stops.
                        break;
                    }
                }
                // The pointer steps to the next record on the NAME order. The break above exits
                // before this step once the user has agreed.
                oIvMaster.Skip();
            }
        }

        if (nEditMode == 1)
        {
            // Edit mode re-seeks its own account on FILE order, because the name scan has moved
            // the pointer.
            oIvMaster.SetOrder("FILE");
            // In edit mode, if the account has vanished from FILE order, nothing is written and
            // the save reports success.
            if (!(bool)oIvMaster.Seek(nTemAccNo, false, false))
            {
                return true;
            }
        }
        // From here the master stays on FILE order. Writes go either to the record found by the
        // edit-mode seek or to the record appended below.
        oIvMaster.SetOrder("FILE");

        if (nEditMode == 0)
        {
            // For a new record, finding the number already on file is a conflict. No lock has been
            // taken yet, so returning here writes nothing.
            if ((bool)oIvMaster.Seek(nTemAccNo, false, false))
            {
                nOldAccNo = nTemAccNo;
                // On FILE order the last record holds the highest account number, so the
                // suggestion is that number plus one. For example, if the highest is 1500, the
                // user is offered 1501. It returns false so the user can save again with the new
                // number.
                oIvMaster.GoBottom();
                // The suggested number is written into the account control, and focus returns to
                // tab 1 for the user to save again.
                nTemAccNo = (uint)(oIvMaster.FIELDGET(SymbolTable._fano) + 1);
                MsgBox("Account number  " + AllTrim(Str1(nOldAccNo)) + " is either " +
                    "used by another user or " +
                    "you have selected an existing account number.", Caption, 16u);
                IVarPut(Usual.ToObject(oTPTABPAC1.AccSLE), "Buffer", nTemAccNo);
                __InternalSend(oTPTABPAC1.AccSLE, "SetFocus");
                if (Usual.__InexactNotEquals(oDCTABCONTROL.SelectedTab, SymbolTable._tabpac1))
                {
                    oDCTABCONTROL.SelectTab(SymbolTable._tabpac1);
                }
                return false;
            }
        }

        // The candidate check runs only when the federal box is checked, so the type passed is
        // always "F" here.
        if (Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC2.FedCBX), "Checked"), true))
        {
            // A false result stops the save before CannotCloseWindow and before any lock is taken.
            if (!XCheckCandInfo((string)IVarGet(Usual.ToObject(oTPTABPAC2.CandIDSLE), "Buffer"), (string)IVarGet(Usual.ToObject(oTPTABPAC2.OfficeSLE), "Value"), Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC2.FedCBX), "Checked"), true) ? "F" : "N"))
            {
                return false;
            }
        }
        // Closing is blocked while the master, second-contact, supplementary and notepad records
        // are written. It is released by CanCloseWindow after the notepad step.
        CannotCloseWindow();

        // New records are appended and stamped first. Edits lock the existing record. Either way
        // the field writes that follow apply to the same current record.
        if (nEditMode == 0)
        {
            // A new master record is appended with the account number, key and entry date before
            // the shared field writes below.
            oIvMaster.LockAppend();
            oIvMaster.FIELDPUT(SymbolTable._fano, nTemAccNo);
            oIvMaster.FIELDPUT(SymbolTable._fkey, cKey);
            oIvMaster.FIELDPUT(SymbolTable._fedate, Today());
            // The appended record then receives the shared field writes below and is released by
            // RecUnLockCommit after SaveUdefControl.
            oIvMaster.XReplQ();
        }
        else
        {
            // The lock call on an existing record carries the label "PAC Save".
            oIvMaster.RecLock(Usual._NIL, "PAC Save");
        }

        // The displayed type text becomes a code. It is stored in the master type field and passed
        // to SaveSuppInfo, where only "F" or "N" keeps candidate data.
        cCommType = XGetCommType((string)IVarGet(Usual.ToObject(oTPTABPAC2.CommTypeSLE), "Buffer"));

        oIvMaster.FIELDPUT(SymbolTable._fcompany, IVarGet(Usual.ToObject(oTPTABPAC1.DescSLE), "Buffer"));
        // A blank lookup is generated from the company name by XMakeLookup. A typed lookup is
        // stored as typed.
        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.LookupSLE), "Buffer")))
        {
            oIvMaster.FIELDPUT(SymbolTable._flookup, XMakeLookup((string)IVarGet(Usual.ToObject(oTPTABPAC1.DescSLE), "Buffer")));
        }
        else
        {
            oIvMaster.FIELDPUT(SymbolTable._flookup, IVarGet(Usual.ToObject(oTPTABPAC1.LookupSLE), "Buffer"));
        }

        oIvMaster.FIELDPUT(SymbolTable._fpref, IVarGet(Usual.ToObject(oTPTABPAC1.Prefix1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ffirst, IVarGet(Usual.ToObject(oTPTABPAC1.FName1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fmiddle, IVarGet(Usual.ToObject(oTPTABPAC1.Middle1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._flast, IVarGet(Usual.ToObject(oTPTABPAC1.LName1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fsuff, IVarGet(Usual.ToObject(oTPTABPAC1.Suffix1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fgreeting, IVarGet(Usual.ToObject(oTPTABPAC1.Greeting1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ftitle, IVarGet(Usual.ToObject(oTPTABPAC1.Title1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._faddr1, IVarGet(Usual.ToObject(oTPTABPAC1.Addr11SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._faddr2, IVarGet(Usual.ToObject(oTPTABPAC1.Addr21SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fzip, IVarGet(Usual.ToObject(oTPTABPAC1.Zip1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fcity, IVarGet(Usual.ToObject(oTPTABPAC1.City1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fstate, IVarGet(Usual.ToObject(oTPTABPAC1.State1SLE), "Buffer"));

        // The prompt text is built on every save, though it is shown only when the test below
        // reaches YesNoBox.
        cMsg = "Are you sure you want to change the county?" + "\r\n" + "\r\n" +
            "(If you answer NO, you'll also abandon any changes to the congressional and legislative district info.)";
        // Declining keeps the stored county and also skips the congressional, senate and house
        // districts, because all four are written only in the else branch.
        if (lCountyWarn && lCountyChanged && nEditMode == 1 && !YesNoBox(cMsg, "Asking again"))
        {
            // Because of short-circuit evaluation, the question is asked only when the setup flag
            // is on, the county changed and the record is being edited. For new records the county
            // and districts are always written.
            lCountyChanged = false;
        }
        else
        {
            oIvMaster.FIELDPUT(SymbolTable._fcounty, IVarGet(Usual.ToObject(oTPTABPAC2.CountySLE), "Buffer"));
            // Val parses the district text, so "07" stores 7 and a blank box stores 0.
            oIvMaster.FIELDPUT(SymbolTable._fcong, Val((string)IVarGet(Usual.ToObject(oTPTABPAC2.CongSLE), "Buffer")));
            oIvMaster.FIELDPUT(SymbolTable._fsenate, Val((string)IVarGet(Usual.ToObject(oTPTABPAC2.SenateSLE), "Buffer")));
            oIvMaster.FIELDPUT(SymbolTable._fhouse, Val((string)IVarGet(Usual.ToObject(oTPTABPAC2.HouseSLE), "Buffer")));
        }

        oIvMaster.FIELDPUT(SymbolTable._fploc, IVarGet(Usual.ToObject(oTPTABPAC2.LocSLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fparty, IVarGet(Usual.ToObject(oTPTABPAC2.PartySLE), "Buffer"));
        // ID info is stored as plain text, through the same XStrip2PlainText used on load.
        oIvMaster.FIELDPUT(SymbolTable._fidinfo, XStrip2PlainText((string)IVarGet(Usual.ToObject(oTPTABPAC2.FedIDSLE), "Buffer")));
        // The state ID is fully trimmed before storing. Most other text fields are stored as in
        // the control.
        oIvMaster.FIELDPUT(SymbolTable._fstid, AllTrim((string)IVarGet(Usual.ToObject(oTPTABPAC2.StateIDSLE), "Buffer")));
        oIvMaster.FIELDPUT(SymbolTable._ftype, cCommType);
        oIvMaster.FIELDPUT(SymbolTable._focc, IVarGet(Usual.ToObject(oTPTABPAC2.OccuSLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._foccu, IVarGet(Usual.ToObject(oTPTABPAC2.OccuDSLE), "Buffer"));

        cNoMail = PadR(IVarGet(Usual.ToObject(oTPTABPAC1.NoMailSLE), "Buffer"), 5, " ");
        // The options field is rebuilt as two blanks, then one flag each for no-email (position
        // 3), no-calls (4) and no-mail (5), then the 5-character no-mail text (6–10). That gives
        // 10 characters, the positions FillControls reads back. A checked box writes "X"; the
        // reader accepts "Y" or "X".
        cOptions = Space(2) + (!Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC1.NoEmailCBX), "Checked"), true) ? Space(1) : "X");
        // For example, with no-email and no-mail checked, no-calls unchecked and the text "RTS",
        // the result is "  X XRTS  ": two blanks, "X", a blank, "X", then "RTS" padded to five.
        cOptions += !Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC1.NoCallsCBX), "Checked"), true) ? Space(1) : "X";
        cOptions += !Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC1.NoMailCBX), "Checked"), true) ? Space(1) : "X";
        cOptions += cNoMail;

        // The whole options field is replaced, so anything stored before in positions 1 and 2
        // becomes blanks.
        oIvMaster.FIELDPUT(SymbolTable._foptions, cOptions);

        // Only the first 5 characters of the mail field belong to this window. Everything from
        // position 6 on is kept as it was on the record.
        cMailRest = SubStr2((string)oIvMaster.FIELDGET(SymbolTable._fmail), 6);
        // For a stored mail field of "ABCDEfoo" and a nixie of "XY", the new value is "XY   foo".
        oIvMaster.FIELDPUT(SymbolTable._fmail, PadR(IVarGet(Usual.ToObject(oTPTABPAC1.Nixie1SLE), "Buffer"), 5, " ") + cMailRest);
        oIvMaster.FIELDPUT(SymbolTable._fbranch, IVarGet(Usual.ToObject(oTPTABPAC2.BranchSLE), "BranchNo"));

        // SavePhones and SaveUdefControl write into the same master record, which is still locked,
        // before the update date is set.
        SavePhones();
        SaveUdefControl();

        // The update date is set to today on every save, new or edited, and XReplDT follows before
        // the commit.
        oIvMaster.FIELDPUT(SymbolTable._fupdate, Today());
        oIvMaster.XReplDT();
        // The master record is committed and unlocked before the supplementary and second-contact
        // tables are written, so those steps run without holding the master lock.
        oIvMaster.RecUnLockCommit();

        // Runs after the master commit. It receives the type code and does its own seek on
        // nTemAccNo.
        SaveSuppInfo(cCommType);
        SaveMastr2();
        // The notepad is rewritten only if its trimmed text differs from the value captured in
        // FillControls.
        if (AllTrim((string)IVarGet(Usual.ToObject(oTPTABPACNOTE.NoteMLE), "Buffer")) != cRNotePad)
        {
            // The notepad is saved with the same 7-character key used to load it, and the master
            // table is passed along.
            Startup.Functions.XSaveNotepad(NtoC((__Float)nTemAccNo, 7, 0), (XMultiLineEdit)Usual.ToObject(oTPTABPACNOTE.NoteMLE), oIvNotePad, oIvMaster);
        }
        // Closing is allowed again once the notepad step is done. Every early return in this
        // method comes before CannotCloseWindow.
        CanCloseWindow();
        if (nEditMode == 0)
        {
            // A new record is reported to the parent with its number. An edit renews the parent
            // only when lActionCall is set, otherwise the parent gets no notice.
            __InternalSend(new Usual(oParentWD), "NewClientAdded", nTemAccNo);
        }
        else if (lActionCall)
        {
            __InternalSend(new Usual(oParentWD), "ReNewWindow", 1);
        }
        return true;
    }

    /// <summary>
    /// Writes or removes the second-contact record for nTemAccNo from tab 1's second set of
    /// controls. SaveEdits calls it after the master commit, and it takes and releases its own
    /// lock.
    /// </summary>
    public virtual Usual SaveMastr2(params Usual[] x)
    {
        // The second contact is saved only when at least one of its fields is non-blank. When all
        // are blank, an existing second-contact record for this account is deleted.
        if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Prefix2SLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC1.FName2SLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC1.LName2SLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC1.Greeting2SLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC1.Title2SLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC1.Addr12SLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC1.Addr22SLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC1.City2SLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC1.State2SLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC1.Zip2SLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC1.Phone5SLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC1.Phone6SLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC1.Phone7SLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC1.Fax2SLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC1.EMail2SLE), "Buffer")))
        {
            // Middle name, suffix, nixie, descriptions and extensions are not part of the test
            // above, so a contact holding only those counts as blank.
            if (!(bool)oIvMastr2.Seek(nTemAccNo, false, false))
            {
                // A new second-contact record takes the account number, copies the master's q
                // field and stores this table's time stamp in dt.
                oIvMastr2.LockAppend();
                oIvMastr2.FIELDPUT(SymbolTable._fano, nTemAccNo);
                oIvMastr2.FIELDPUT(SymbolTable._fq, oIvMaster.FIELDGET(SymbolTable._fq));
                oIvMastr2.FIELDPUT(SymbolTable._fdt, oIvMastr2.TimeStamp);
            }
            else
            {
                oIvMastr2.RecLock();
            }

            oIvMastr2.FIELDPUT(SymbolTable._fpref, IVarGet(Usual.ToObject(oTPTABPAC1.Prefix2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._ffirst, IVarGet(Usual.ToObject(oTPTABPAC1.FName2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._fmiddle, IVarGet(Usual.ToObject(oTPTABPAC1.Middle2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._flast, IVarGet(Usual.ToObject(oTPTABPAC1.LName2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._fsuff, IVarGet(Usual.ToObject(oTPTABPAC1.Suffix2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._fgreeting, IVarGet(Usual.ToObject(oTPTABPAC1.Greeting2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._ftitle, IVarGet(Usual.ToObject(oTPTABPAC1.Title2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._faddr1, IVarGet(Usual.ToObject(oTPTABPAC1.Addr12SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._faddr2, IVarGet(Usual.ToObject(oTPTABPAC1.Addr22SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._fcity, IVarGet(Usual.ToObject(oTPTABPAC1.City2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._fstate, IVarGet(Usual.ToObject(oTPTABPAC1.State2SLE), "Buffer"));
            oIvMastr2.FIELDPUT(SymbolTable._fzip, IVarGet(Usual.ToObject(oTPTABPAC1.Zip2SLE), "Buffer"));
            // The nixie is padded to five characters and written as the whole mail field of this
            // table, with no rest preserved.
            oIvMastr2.FIELDPUT(SymbolTable._fmail, PadR(IVarGet(Usual.ToObject(oTPTABPAC1.Nixie2SLE), "Buffer"), 5, " "));

            // With no-calls checked, the second contact's phones, fax, extensions and descriptions
            // are blanked, and its email is left as stored.
            if (Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC1.NoCallsCBX), "Checked"), true))
            {
                oIvMastr2.RecLock();
                oIvMastr2.FIELDPUT(SymbolTable._ft1desc, Space(0));
                oIvMastr2.FIELDPUT(SymbolTable._ft2desc, Space(0));
                oIvMastr2.FIELDPUT(SymbolTable._ft3desc, Space(0));

                oIvMastr2.FIELDPUT(SymbolTable._ft1, Space(0));
                oIvMastr2.FIELDPUT(SymbolTable._ft2, Space(0));
                oIvMastr2.FIELDPUT(SymbolTable._ft3, Space(0));

                oIvMastr2.FIELDPUT(SymbolTable._ffax, Space(0));
                oIvMastr2.FIELDPUT(SymbolTable._ft1ext, Space(0));
                oIvMastr2.FIELDPUT(SymbolTable._ft2ext, Space(0));
                oIvMastr2.FIELDPUT(SymbolTable._ft3ext, Space(0));
                oIvMastr2.XReplDT();
                oIvMastr2.RecUnLockCommit();
            }
            else    // Not no call so save
            {
                // Phones and fax pass through XFixPhone and the email through XFixEmail before
                // storing.
                oIvMastr2.FIELDPUT(SymbolTable._femail, XFixEmail((string)IVarGet(Usual.ToObject(oTPTABPAC1.EMail2SLE), "Buffer")));
                oIvMastr2.FIELDPUT(SymbolTable._ft1, XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.Phone5SLE), "Buffer")));
                oIvMastr2.FIELDPUT(SymbolTable._ft2, XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.Phone6SLE), "Buffer")));
                oIvMastr2.FIELDPUT(SymbolTable._ft3, XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.Phone7SLE), "Buffer")));
                oIvMastr2.FIELDPUT(SymbolTable._ffax, XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.Fax2SLE), "Buffer")));

                // A description and extension are kept only for a phone number that is non-blank.
                // Otherwise they are blanked.
                if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Phone5SLE), "Buffer")))
                {
                    oIvMastr2.FIELDPUT(SymbolTable._ft1desc, IVarGet(Usual.ToObject(oTPTABPAC1.Ph5DescSLE), "Buffer"));
                    oIvMastr2.FIELDPUT(SymbolTable._ft1ext, IVarGet(Usual.ToObject(oTPTABPAC1.Ph5ExtSLE), "Buffer"));
                }
                else
                {
                    oIvMastr2.FIELDPUT(SymbolTable._ft1desc, Space(0));
                    oIvMastr2.FIELDPUT(SymbolTable._ft1ext, Space(0));
                }

                if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Phone6SLE), "Buffer")))
                {
                    oIvMastr2.FIELDPUT(SymbolTable._ft2desc, IVarGet(Usual.ToObject(oTPTABPAC1.Ph6DescSLE), "Buffer"));
                    oIvMastr2.FIELDPUT(SymbolTable._ft2ext, IVarGet(Usual.ToObject(oTPTABPAC1.Ph6ExtSLE), "Buffer"));
                }
                else
                {
                    oIvMastr2.FIELDPUT(SymbolTable._ft2desc, Space(0));
                    oIvMastr2.FIELDPUT(SymbolTable._ft2ext, Space(0));
                }

                if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Phone7SLE), "Buffer")))
                {
                    oIvMastr2.FIELDPUT(SymbolTable._ft3desc, IVarGet(Usual.ToObject(oTPTABPAC1.Ph7DescSLE), "Buffer"));
                    oIvMastr2.FIELDPUT(SymbolTable._ft3ext, IVarGet(Usual.ToObject(oTPTABPAC1.Ph7ExtSLE), "Buffer"));
                }
                else
                {
                    oIvMastr2.FIELDPUT(SymbolTable._ft3desc, Space(0));
                    oIvMastr2.FIELDPUT(SymbolTable._ft3ext, Space(0));
                }
            }

            // The record is stamped and committed, which releases the lock taken by LockAppend or
            // RecLock above.
            oIvMastr2.XReplDT();
            oIvMastr2.RecUnLockCommit();
        }
        else    // delete any extra
        {
            // When the contact is blank and no record exists, nothing is written.
            if ((bool)oIvMastr2.Seek(nTemAccNo, false, false))
            {
                oIvMastr2.RecLock();        // To be sure...
                oIvMastr2.Delete();
                oIvMastr2.XReplDT();
                oIvMastr2.RecUnLockCommit();
            }
        }

        return Usual._NIL;
    }

    /// <summary>
    /// Writes the primary phones, fax, their descriptions and extensions, and the email into the
    /// master record. SaveEdits calls it while that record is locked and commits afterward.
    /// </summary>
    public virtual Usual SavePhones(params Usual[] x)
    {
        // Each number passes through XFixPhone before being stored. The emptiness tests below look
        // at the raw text in the control.
        string cPhone = XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.Phone1SLE), "Buffer"));

        oIvMaster.FIELDPUT(SymbolTable._ft1, cPhone);            // Phone #1

        cPhone = XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.Phone2SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ft2, cPhone);            // Phone #2

        cPhone = XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.Phone3SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ft3, cPhone);            // Phone #3

        cPhone = XFixPhone((string)IVarGet(Usual.ToObject(oTPTABPAC1.FaxSLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ffax, cPhone);            // Fax

        // No-calls overrides the phones just written: all phone, fax, extension and description
        // fields of the master are cleared.
        if (Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC1.NoCallsCBX), "Checked"), true))
        {
            oIvMaster.FIELDPUT(SymbolTable._ft1desc, Space(0));
            oIvMaster.FIELDPUT(SymbolTable._ft2desc, Space(0));
            oIvMaster.FIELDPUT(SymbolTable._ft3desc, Space(0));

            oIvMaster.FIELDPUT(SymbolTable._ft1, Space(0));
            oIvMaster.FIELDPUT(SymbolTable._ft2, Space(0));
            oIvMaster.FIELDPUT(SymbolTable._ft3, Space(0));

            oIvMaster.FIELDPUT(SymbolTable._ffax, Space(0));
            oIvMaster.FIELDPUT(SymbolTable._ft1ext, Space(0));
            oIvMaster.FIELDPUT(SymbolTable._ft2ext, Space(0));
            oIvMaster.FIELDPUT(SymbolTable._ft3ext, Space(0));
        }
        else
        {
            // A description and extension are stored only alongside a non-blank number.
            if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Phone1SLE), "Buffer")))
            {
                // The description is stored as it stands in the control, with no trimming.
                oIvMaster.FIELDPUT(SymbolTable._ft1desc, IVarGet(Usual.ToObject(oTPTABPAC1.Ph1DescSLE), "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._ft1ext, IVarGet(Usual.ToObject(oTPTABPAC1.Ph1ExtSLE), "Buffer"));
            }
            else
            {
                oIvMaster.FIELDPUT(SymbolTable._ft1desc, Space(0));
                oIvMaster.FIELDPUT(SymbolTable._ft1ext, Space(0));
            }
            if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Phone2SLE), "Buffer")))
            {
                oIvMaster.FIELDPUT(SymbolTable._ft2desc, IVarGet(Usual.ToObject(oTPTABPAC1.Ph2DescSLE), "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._ft2ext, IVarGet(Usual.ToObject(oTPTABPAC1.Ph2ExtSLE), "Buffer"));
            }
            else
            {
                oIvMaster.FIELDPUT(SymbolTable._ft2desc, Space(0));
                oIvMaster.FIELDPUT(SymbolTable._ft2ext, Space(0));
            }
            if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC1.Phone3SLE), "Buffer")))
            {
                oIvMaster.FIELDPUT(SymbolTable._ft3desc, IVarGet(Usual.ToObject(oTPTABPAC1.Ph3DescSLE), "Buffer"));
                oIvMaster.FIELDPUT(SymbolTable._ft3ext, IVarGet(Usual.ToObject(oTPTABPAC1.Ph3ExtSLE), "Buffer"));
            }
            else
            {
                oIvMaster.FIELDPUT(SymbolTable._ft3desc, Space(0));
                oIvMaster.FIELDPUT(SymbolTable._ft3ext, Space(0));
            }
        }

        // The email is written whether or not no-calls is set, unlike the second contact in
        // SaveMastr2, where no-calls leaves the stored email alone.
        cPhone = XFixEmail((string)IVarGet(Usual.ToObject(oTPTABPAC1.EMail1SLE), "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._femail, cPhone);
        return Usual._NIL;
    }

    /// <summary>
    /// Keeps the supplementary record in step with tab 2's website and sponsor, tab 1's op-warning
    /// and EmailOE, and the packed candidate string. It creates, updates or deletes that record as
    /// needed.
    /// </summary>
    public virtual Usual SaveSuppInfo(params Usual[] x)
    {
        // The first argument is the committee type code. Only "F" or "N" makes the candidate
        // fields count as present.
        Usual cCandType = x != null && x.Length >= 1 ? x[0] : Usual._NIL;
        ushort nIdx;
        string cOffice;
        string cJuris;
        string cOppose;
        string cDistrict;
        string cName;
        bool lHaveInfo;
        string cCand;

        // A missing argument gives NIL, which equals neither letter, so lHaveInfo is false.
        if (Usual.__InexactNotEquals(cCandType, "F") && Usual.__InexactNotEquals(cCandType, "N"))
        {
            lHaveInfo = false;
        }
        else
        {
            lHaveInfo = true;
        }

        // A supplementary record is kept only when there is candidate info or any of the
        // op-warning, website, sponsor or email opt-out text. Otherwise an existing one is deleted
        // and the method returns early.
        if (lHaveInfo ||        // Watch out for useless records
                !Empty(IVarGet(Usual.ToObject(oTPTABPAC1.OpWarnSLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC2.WebsiteSLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC2.SponsorSLE), "Buffer") +
                oTPTABPAC1.EmailOE))
        {
            // A new record copies the account number, the master's q field and the master's time
            // stamp.
            if (!(bool)oIvMasSup.Seek(nTemAccNo, false, false))
            {
                oIvMasSup.LockAppend();
                oIvMasSup.FIELDPUT(SymbolTable._fano, nTemAccNo);
                oIvMasSup.FIELDPUT(SymbolTable._fq, oIvMaster.FIELDGET(SymbolTable._fq));
                oIvMasSup.FIELDPUT(SymbolTable._fdt, oIvMaster.TimeStamp);
            }
            else
            {
                oIvMasSup.RecLock();
            }
        }
        else
        {
            // When no data is left, an existing supplementary record is deleted under lock and
            // committed.
            if ((bool)oIvMasSup.Seek(nTemAccNo, false, false))
            {
                oIvMasSup.RecLock();
                oIvMasSup.Delete();
                oIvMasSup.FIELDPUT(SymbolTable._fdt, oIvMaster.TimeStamp);
                oIvMasSup.RecUnLockCommit();
            }
            // This path returns NIL, while a completed write returns true.
            return Usual._NIL;
        }

        // Candidate Bank
        if (!lHaveInfo)
        {
            // Without a candidate type the field is written as an empty string, which clears any
            // candidate string stored before.
            cCand = Space(0);
        }
        else
        {
            // The candidate ID is padded to 12 characters and the state to 2. An ID "A1" becomes
            // "A1" followed by ten blanks.
            cCand = PadR(IVarGet(Usual.ToObject(oTPTABPAC2.CandIDSLE), "Buffer"), 12, " ") + PadR(IVarGet(Usual.ToObject(oTPTABPAC2.CandStSLE), "Buffer"), 2, " ");
            // ArrayIdx is 1-based, with 0 meaning no row picked. Row nIdx - 1, column 0 of the
            // reference array holds the three-character code.
            nIdx = (ushort)IVarGet(Usual.ToObject(oTPTABPAC2.OfficeSLE), "ArrayIdx");
            if (nIdx > 0)
            {
                cOffice = PadR(((__Array)Usual.ToObject(IVarGet(Usual.ToObject(oTPTABPAC2.OfficeSLE), "RefArray")))[nIdx - 1, 0], 3, " ");
            }
            else
            {
                // With no office picked, three blanks keep the later fields at their fixed
                // offsets.
                cOffice = Space(3);
            }

            nIdx = (ushort)IVarGet(Usual.ToObject(oTPTABPAC2.JurisSLE), "ArrayIdx");
            if (nIdx > 0)
            {
                cJuris = PadR(((__Array)Usual.ToObject(IVarGet(Usual.ToObject(oTPTABPAC2.JurisSLE), "RefArray")))[nIdx - 1, 0], 3, " ");
            }
            else
            {
                // When no jurisdiction is picked from the list, "OTH" is stored in its 3
                // characters.
                cJuris = "OTH";
            }

            // Support is stored as "S" and opposition as "O". FillControls checks only for "O".
            cOppose = Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC2.OpposeCBX), "Checked"), true) ? "O" : "S";
            // For example, ID "A1", office code "ABC", district "1", no jurisdiction picked, type
            // "F" and oppose unchecked give "A1" padded to 12, the state at 13 to 14, "ABC", "1
            // ", "OTH", "F", "S", and then the name from position 26.
            cDistrict = PadR(IVarGet(Usual.ToObject(oTPTABPAC2.DistrictSLE), "Buffer"), 3, " ");
            // XFECName builds the stored name from first, middle, last and suffix, with an empty
            // first argument and 0 as the last.
            cName = XFECName(Space(0), (string)IVarGet(Usual.ToObject(oTPTABPAC2.CandFNameSLE), "Buffer"), (string)IVarGet(Usual.ToObject(oTPTABPAC2.CandMNameSLE), "Buffer"), (string)IVarGet(Usual.ToObject(oTPTABPAC2.CandLNameSLE), "Buffer"), (string)IVarGet(Usual.ToObject(oTPTABPAC2.CandSuffixSLE), "Buffer"), 0);
            // The candidate string is laid out as ID (12), state (2), office (3), district (3),
            // jurisdiction (3), type (1), support/oppose (1), then the name. FillControls reads it
            // back by the same offsets, so 12+2+3+3+3+1+1 = 25 puts the name at position 26.
            // Changing any width here means changing both methods.
            cCand = (string)((Usual)(cCand + cOffice + cDistrict + cJuris) + cCandType + cOppose + cName);
        }

        // All four text fields are written on every update, even when there is no candidate.
        oIvMasSup.FIELDPUT(SymbolTable._fwebsite, IVarGet(Usual.ToObject(oTPTABPAC2.WebsiteSLE), "Buffer"));
        oIvMasSup.FIELDPUT(SymbolTable._fopwarn, IVarGet(Usual.ToObject(oTPTABPAC1.OpWarnSLE), "Buffer"));
        oIvMasSup.FIELDPUT(SymbolTable._femailoe, oTPTABPAC1.EmailOE);
        oIvMasSup.FIELDPUT(SymbolTable._fsponsor, IVarGet(Usual.ToObject(oTPTABPAC2.SponsorSLE), "Buffer"));
        oIvMasSup.FIELDPUT(SymbolTable._fcandinfo, cCand);

        // Commits and releases the lock taken by LockAppend or RecLock above.
        oIvMasSup.RecUnLockCommit();

        return true;
    }

    /// <summary>
    /// This writes back the same control per user field that FillUdefControls loaded, chosen by the
    /// same type and code-list rules. Any other type code is not written.
    /// </summary>
    public virtual Usual SaveUdefControl(params Usual[] x)
    {
        // Needs aPudef from FillControls and the same GLOaPUDEF flags, so each field is read from
        // the editor that was loaded. Writes go into the master record that SaveEdits holds
        // locked.
        for (byte y = 1; y <= 5; y++)
        {
            if (Usual.__InexactEquals(aPudef[y - 1], "C"))
            {
                if (Instr((string)GLOaPUDEF[y - 1, 1], "YX"))
                {
                    if (y == 1)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(Usual.ToObject(oTPTABPAC2.Code1SLE), "Buffer"));
                    }
                    else if (y == 2)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(Usual.ToObject(oTPTABPAC2.Code2SLE), "Buffer"));
                    }
                    else if (y == 3)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(Usual.ToObject(oTPTABPAC2.Code3SLE), "Buffer"));
                    }
                    else if (y == 4)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(Usual.ToObject(oTPTABPAC2.Code4SLE), "Buffer"));
                    }
                    else if (y == 5)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(Usual.ToObject(oTPTABPAC2.Code5SLE), "Buffer"));
                    }
                }
                else
                {
                    if (y == 1)
                    {
                        // Text values are stored as in the control. FillUdefControls trims them
                        // only when loading.
                        oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(Usual.ToObject(oTPTABPAC2.UDef1CSLE), "Buffer"));
                    }
                    else if (y == 2)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(Usual.ToObject(oTPTABPAC2.UDef2CSLE), "Buffer"));
                    }
                    else if (y == 3)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(Usual.ToObject(oTPTABPAC2.UDef3CSLE), "Buffer"));
                    }
                    else if (y == 4)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(Usual.ToObject(oTPTABPAC2.UDef4CSLE), "Buffer"));
                    }
                    else if (y == 5)
                    {
                        oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(Usual.ToObject(oTPTABPAC2.UDef5CSLE), "Buffer"));
                    }
                }
            }
            else if (Usual.__InexactEquals(aPudef[y - 1], "D"))
            {
                if (y == 1)
                {
                    // Date and number editors are stored from their buffers, with no conversion
                    // here.
                    oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(Usual.ToObject(oTPTABPAC2.UDef1DSLE), "Buffer"));
                }
                else if (y == 2)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(Usual.ToObject(oTPTABPAC2.UDef2DSLE), "Buffer"));
                }
                else if (y == 3)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(Usual.ToObject(oTPTABPAC2.UDef3DSLE), "Buffer"));
                }
                else if (y == 4)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(Usual.ToObject(oTPTABPAC2.UDef4DSLE), "Buffer"));
                }
                else if (y == 5)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(Usual.ToObject(oTPTABPAC2.UDef5DSLE), "Buffer"));
                }
            }
            else if (Usual.__InexactEquals(aPudef[y - 1], "N"))
            {
                if (y == 1)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(Usual.ToObject(oTPTABPAC2.UDef1NSLE), "Buffer"));
                }
                else if (y == 2)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(Usual.ToObject(oTPTABPAC2.UDef2NSLE), "Buffer"));
                }
                else if (y == 3)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(Usual.ToObject(oTPTABPAC2.UDef3NSLE), "Buffer"));
                }
                else if (y == 4)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(Usual.ToObject(oTPTABPAC2.UDef4NSLE), "Buffer"));
                }
                else if (y == 5)
                {
                    oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(Usual.ToObject(oTPTABPAC2.UDef5NSLE), "Buffer"));
                }
            }
        }
        // Returns true after all five fields, whatever their types were.
        return true;
    }

    /// <summary>
    /// Labels the five related-record buttons from the parent's counts and sets their tooltips,
    /// then enables or disables the affiliates button by parent type. FillControls calls it before
    /// loading data.
    /// </summary>
    public virtual Usual UpdateButtons(params Usual[] x)
    {
        if (IVarGet(oParentWD, "ContCnt") > 0)
        {
            // A count of 12 formats as " 12" at width 3, LTrim gives "12", and the caption becomes
            // "Receipts (12)". The tooltip comes from the parent.
            oCCPBDonor.Caption = "Receipts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ContCnt"), 3)) + ")";
            oCCPBDonor.ToolTipText = IVarGet(oParentWD, "ContToolTip");
        }
        else
        {
            // A count of zero or below gives the plain caption and a fixed tooltip.
            oCCPBDonor.Caption = "Receipts";
            oCCPBDonor.ToolTipText = "Receipts and political contributions.";
        }

        if (IVarGet(oParentWD, "DisbCnt") > 0)
        {
            oCCPBExpense.Caption = "Payments (" + LTrim(Str2((__Float)IVarGet(oParentWD, "DisbCnt"), 3)) + ")";
            oCCPBExpense.ToolTipText = IVarGet(oParentWD, "DisbToolTip");
        }
        else
        {
            oCCPBExpense.Caption = "Payments";
            oCCPBExpense.ToolTipText = "Monetary and political disbursements made to this person.";
        }

        if (IVarGet(oParentWD, "ListCnt") > 0)
        {
            oCCPBList.Caption = "Lists (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ListCnt"), 3)) + ")";
            oCCPBList.ToolTipText = IVarGet(oParentWD, "ListToolTip");
        }
        else
        {
            oCCPBList.Caption = "Lists";
            oCCPBList.ToolTipText = "List codes and dates.";
        }

        if (IVarGet(oParentWD, "ItemCnt") > 0)
        {
            oCCPBItem.Caption = "Items (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ItemCnt"), 3)) + ")";
            oCCPBItem.ToolTipText = IVarGet(oParentWD, "ItemToolTip");
        }
        else
        {
            oCCPBItem.Caption = "Items";
            oCCPBItem.ToolTipText = "Item codes, quantities and dates.";
        }

        if (IVarGet(oParentWD, "VotrCnt") > 0)
        {
            oCCPBContact.Caption = "Contacts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "VotrCnt"), 3)) + ")";
            oCCPBContact.ToolTipText = IVarGet(oParentWD, "VotrToolTip");
        }
        else
        {
            oCCPBContact.Caption = "Contacts";
            oCCPBContact.ToolTipText = "Contact codes and dates";
        }

        // Affiliates can be shown only under these parent window types. Under any other parent the
        // button is disabled.
        if (IsInstanceOf(oParentWD, (string)SymbolTable._camrecordmain) || IsInstanceOf(oParentWD, (string)SymbolTable._callingwindow))
        {
            // The affiliates caption carries the count but no tooltip.
            if (IVarGet(oParentWD, "LinkCnt") > 0)
            {
                oCCPBLink.Caption = "Affiliates (" + LTrim(Str2((__Float)IVarGet(oParentWD, "LinkCnt"), 3)) + ")";
            }
            else
            {
                oCCPBLink.Caption = "Affiliates";
            }
        }
        else
        {
            // Nothing in this document enables the button again once it is disabled.
            oCCPBLink.Disable();
        }
        return Usual._NIL;
    }

    /// <summary>
    /// Prepares the window before display and returns false, keeping it hidden, when the tables
    /// cannot be opened. Otherwise it fills the controls, sets focus and visibility by mode and
    /// setup, and renews the caption and buttons.
    /// </summary>
    public override Usual XPreShow(params Usual[] x)
    {
        // If the files fail to open, the window is not shown.
        if (!(bool)OpenFiles())
        {
            return false;
        }

        // Filling runs only after OpenFiles succeeds, because it reads from the open tables.
        FillControls();

        if (nEditMode != 0)
        {
            // An existing record's account number cannot be edited.
            __InternalSend(oTPTABPAC1.AccSLE, "Disable");
            __InternalSend(oTPTABPAC1.DescSLE, "SetFocus");
        }
        else
        {
            // For a new record the account number stays editable, and focus starts in the lookup
            // box.
            __InternalSend(oTPTABPAC1.LookupSLE, "SetFocus");
        }

        // When XBranchSingle is true, both the branch selector and its label are hidden.
        if (XBranchSingle())
        {
            __InternalSend(oTPTABPAC2.BranchSLE, "Hide");
            __InternalSend(oTPTABPAC2.FxBranch, "Hide");
        }

        // Position 27 of the same setup flags decides whether the county name label is shown.
        if (Instr(SubStr3((string)GLOoIVSETSYS.FIELDGET(SymbolTable._fudfclnt), 27, 1), "YX"))
        {
            __InternalSend(oTPTABPAC1.FxCounty, "Show");   // Indicate county name then
        }
        else
        {
            __InternalSend(oTPTABPAC1.FxCounty, "Hide");
        }

        // ReNewWindow runs after FillControls, so for an existing record its captions replace
        // those set by UpdateButtons.
        ReNewWindow();
        // Sets the parent window's Pointer property to a new pointer object.
        IVarPut(oParentWD, "Pointer", new Usual(new VO.Pointer(6)));
        return true;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure with false. The name check, the
    /// candidate-name check and the email opt-out confirmation must all pass for SaveEdits to
    /// continue.
    /// </summary>
    public virtual Usual XValidFields(params Usual[] x)
    {
        string cBlanks = "";

        // An empty organization name stops the save and brings the first tab forward.
        if (Empty(IVarGet(Usual.ToObject(oTPTABPAC1.DescSLE), "Buffer")))               // Must enter something!
        {
            if (Usual.__InexactNotEquals(oDCTABCONTROL.SelectedTab, SymbolTable._tabpac1))
            {
                oDCTABCONTROL.SelectTab(SymbolTable._tabpac1);
            }
            MsgBox("To save a record, you must at least enter the organization's name.", "Missing Name");
            return false;
        }
        else
        {
            // Focus moves to the name box when it is filled. A later failing check may move focus
            // again.
            __InternalSend(oTPTABPAC1.DescSLE, "SetFocus");
        }

        // The candidate name is optional, but once any part of it is entered, both the last and
        // first names are required.
        if (!Empty(IVarGet(Usual.ToObject(oTPTABPAC2.CandFNameSLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC2.CandMNameSLE), "Buffer") +
                IVarGet(Usual.ToObject(oTPTABPAC2.CandLNameSLE), "Buffer") + IVarGet(Usual.ToObject(oTPTABPAC2.CandSuffixSLE), "Buffer")))
        {
            // The last name is checked before the first name, so only one message appears per
            // attempt.
            if (Empty(IVarGet(Usual.ToObject(oTPTABPAC2.CandLNameSLE), "Buffer")))
            {
                MsgBox("Enter the candidate's LAST name.", "Missing Candidate's Last Name");
                __InternalSend(oTPTABPAC2.CandLNameSLE, "SetFocus");
                return false;
            }

            if (Empty(IVarGet(Usual.ToObject(oTPTABPAC2.CandFNameSLE), "Buffer")))
            {
                MsgBox("Enter the candidate's FIRST name.", "Missing Candidate's First Name");
                __InternalSend(oTPTABPAC2.CandFNameSLE, "SetFocus");
                return false;
            }
        }

        // This runs only when the record was loaded with email opt-out set and the box is now
        // cleared.
        if (Usual.__InexactEquals(oTPTABPAC1.NoEmail, true) && Usual.__InexactEquals(IVarGet(Usual.ToObject(oTPTABPAC1.NoEmailCBX), "Checked"), false))
        {
            cBlanks = "You have UN-checked the email opt-out box for an organization that opted out of receiving email";
            if (Empty(oTPTABPAC1.EmailOE))
            {
                cBlanks += ".";
            }
            else
            {
                // EmailOE holds the opt-out date as yyyymmdd in its first 8 characters and the
                // address from position 11 on.
                cBlanks += " on " + DToC(SToD(SubStr3((string)oTPTABPAC1.EmailOE, 1, 8))) + ".";
                // A length above 10 means an address follows, since the address starts at position
                // 11 after the 8-character date.
                if (SLen((string)oTPTABPAC1.EmailOE) > 10)
                {
                    cBlanks += "  The email address was " + AllTrim(SubStr2((string)oTPTABPAC1.EmailOE, 11)) + ".";
                }
            }

            cBlanks += "\r\n" + "\r\n" + "ARE YOU SURE this is what you want to do? ";

            if (!YesNoBox(cBlanks, "Previously Marked for Email opt-out"))
            {
                // Refusing restores the opt-out and keeps the email controls disabled.
                IVarPut(Usual.ToObject(oTPTABPAC1.NoEmailCBX), "Checked", true);
                // The email controls are disabled again, matching the restored checkbox.
                oTPTABPAC1.EnableDisableEmails(0);
                return false;
            }
        }

        // Returns true when every check passes, or when the user confirms removing the opt-out.
        return true;
    }

    public override Usual XWindowAxit(params Usual[] x)
    {
        // The master table is closed here only when the window was not opened with lActionCall.
        // Every other table is closed whenever it is open.
        if (!lActionCall && oIvMaster != null)
        {
            // The master is left open when lActionCall is set. lActionCall is true from PostInit.
            oIvMaster.Close();
        }
        // Every other table is closed if its object exists, so a window whose tables were only
        // partly opened closes just those.
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvZipKsh != null)
        {
            oIvZipKsh.Close();
        }
        if (oIvNotePad != null)
        {
            oIvNotePad.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }
        if (oIvIopnKsh != null)
        {
            oIvIopnKsh.Close();
        }
        if (oIvWopnKsh != null)
        {
            oIvWopnKsh.Close();
        }
        if (oIvLinkKsh != null)
        {
            oIvLinkKsh.Close();
        }
        if (oIvDocKsh != null)
        {
            oIvDocKsh.Close();
        }
        if (oDetailsDiag != null)
        {
            // The details dialog, when present, is closed through its window close rather than a
            // table close.
            oDetailsDiag.CloseWindow();
        }
        return Usual._NIL;
    }

    /// <summary>
    /// Exposes the caption prefix that ReNewWindow sets. The setter converts the incoming value to
    /// a string.
    /// </summary>
    public virtual Usual CapFixed
    {
        get { return cCapFixed; }
        set { cCapFixed = (string)value; }
    }

    /// <summary>
    /// Wraps the help text control in a Usual for late-bound callers.
    /// </summary>
    public virtual Usual FxHelp
    {
        get { return new Usual(oDCFxHelp); }
    }

    /// <summary>
    /// Returns the first default phone description read from setup in PostInit.
    /// </summary>
    public virtual Usual Phone1Desc
    {
        get { return cPhone1; }
    }

    public virtual Usual Phone2Desc
    {
        get { return cPhone2; }
    }

    public virtual Usual Phone3Desc
    {
        get { return cPhone3; }
    }

    /// <summary>
    /// Exposes the first data page object as a Usual.
    /// </summary>
    public virtual Usual TABPAC1
    {
        get { return new Usual(oTPTABPAC1); }
    }

    public virtual Usual TABPAC2
    {
        get { return new Usual(oTPTABPAC2); }
    }

    public virtual Usual TabPacNote
    {
        get { return new Usual(oTPTABPACNOTE); }
    }

    /// <summary>
    /// Exposes the account number that FillControls loads and SaveEdits saves. The setter converts
    /// the value to uint.
    /// </summary>
    public virtual Usual TemAccNo
    {
        get { return nTemAccNo; }
        set { nTemAccNo = (uint)value; }
    }
}
