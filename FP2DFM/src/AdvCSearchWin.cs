/*
 * Runs a search over many fields of oIvMaster and lists the matching records in a grid.
 * PBSearchAbort copies the criteria edits into string fields and opens MASTR2 as oIvMastr2. It
 * then hands off either to SearchAddr for a street-address search or to Search1 with a chosen
 * index order and seek target. Search1 positions oIvMaster and loops over its records, calling
 * Search2 once per record; Search2 tests the record, retries failed criteria against the MASTR2
 * record with the same file number, adds hits through AddResult and moves forward. One button both
 * starts and aborts a search: lSearching and lAbortSearch are shared flags, and Search2 calls
 * DoEvents between records so the abort click can run. EnableDisableControls switches between
 * entry and searching states, and a double click or Select passes the chosen row's file number to
 * EndSearch.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using App = ZipCodes.Functions;

public partial class AdvCSearchWin : AdvSearchWin
{
    #region EXPORTS
    /// <summary>
    /// Criteria edits. PBSearchAbort reads them into the string fields below, and
    /// EnableDisableControls locks or frees them as a group.
    /// </summary>
    protected XTextSLE oDCKeywordSLE;
    protected XTextSLE oDCEmailSLE;
    protected XHouseNumControl oDCHousenumSLE;
    protected XPreDirControl oDCPreDirSLE;
    protected XStreetCodeSLE oDCStreetSLE;
    protected XStrTypeControl oDCStrTypeSLE;
    protected XPostDirControl oDCPostDirSLE;
    protected XTextSLE oDCLookupSLE;
    protected XPhoneSLE oDCPhoneSLE;
    protected XTextSLE oDCLastNameSLE;
    protected XTextSLE oDCFirstNameSLE;
    protected XTextSLE oDCGreetingSLE;
    protected XTextSLE oDCCitySLE;
    protected XStateSLE oDCStateSLE;
    protected XTextSLE oDCZipSLE;
    protected XTextSLE oDCCompanySLE;
    protected XCntyPctSLE oDCCountySLE;
    protected XDescControl oDCCntyDescSLE;
    protected XMunySLE oDCMunTwpSLE;
    protected XWardSLE oDCWardSLE;
    protected XPrecinctSLE oDCPrecinctSLE;
    protected XPushButton oCCPBClose;
    protected XPushButton oCCPBSelect;
    protected XPushButton oCCPBSearchAbort;
    /// <summary>
    /// The progress bar and the checked and found counters are shown only while a search runs or
    /// its result is on screen.
    /// </summary>
    protected XProgressBar oDCProgressBar;
    protected XHelpText oDCFxInfo;
    protected XFixedText oDCFxKeyWord;
    protected XFixedText oDCFxEmail;
    protected XFixedText10 oDCHousenumFx;
    protected XFixedText10 oDCDirFx;
    protected XFixedText10 oDCStreetFx;
    protected XFixedText10 oDCStrTypeFx;
    protected XFixedText10 oDCPostDirFx;
    protected XFixedText oDCPhoneFx;
    protected XFixedText oDCLookupFx;
    protected XFixedText oDCLastFx;
    protected XFixedText oDCFirstFx;
    protected XFixedText oDCGreetingFx;
    protected XFixedText oDCFxCity;
    protected XFixedText oDCStateFx;
    protected XFixedText oDCZipFx;
    protected XFixedText oDCCompanyFx;
    protected XFixedText oDCCountyFx;
    protected XFixedText oDCMuntTwpFx;
    protected XFixedText oDCWardFx;
    protected XFixedText10 oDCCheckedFx;
    protected XFixedText10 oDCFoundFx;
    protected XFixedText10 oDCFxFound;
    protected XFixedText10 oDCFxChecked;
    /// <summary>
    /// Grid whose array server gets one row per match. BuildGrid defines it, AddResult fills it,
    /// and CellDoubleClick reads its current row.
    /// </summary>
    protected solreTor.bBrowser.bBrowser oDCbGridBrowser;
    #endregion

    /// <summary>
    /// Criteria that PBSearchAbort captures before each search; Search1 and Search2 read them for
    /// every record, so they must be set before either runs. County, municipality, ward and
    /// precinct are padded to 3, 20, 2 and 15 characters, and blank ones stay as spaces.
    /// </summary>
    protected string cKeyword, cEmail, cLookup, cPhone, cLastName, cFirstName, cGreeting, cCity, cState, cZip, cCompany, cCounty, cMunTwp, cWard, cPrecinct;

    /// <summary>
    /// Set by LoopExit. It is static, so every instance of this window shares it.
    /// </summary>
    internal static bool LoopExited;

    /// <summary>
    /// Returns NIL when args is null or too short, so a Clipper-style call that leaves out trailing
    /// arguments still reads each one as NIL.
    /// </summary>
    private static __Usual GetParam(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// Appends one grid row. The file number and lookup name always come from oIvMaster's current
    /// record, and the third column holds the value of field sField. With cSearch "W" that value is
    /// read from oIvMastr2, which Search2 has just positioned on the MASTR2 record. Otherwise it
    /// comes from oIvMaster, and an empty sField shows a message box with the field and record
    /// number instead of filling the column. Every call raises nFound and its display; the returned
    /// array is always empty.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cSearch", "sField" })]
    public virtual __Usual AddResult(params __Usual[] args)
    {
        __Usual cSearch = GetParam(args, 0);
        __Usual sField = GetParam(args, 1);
        __Array aResult = new __Array(new __Usual[0]);
        if (__Usual.__InexactEquals(cSearch, "W"))
        {
            RT.__InternalSend(oDCbGridBrowser.Server, "Append", new __Usual[0]);
            RT.__InternalSend(oDCbGridBrowser.Server, "FIELDPUT", new __Usual[] { SymbolTable._bano, oIvMaster.FIELDGET(SymbolTable._fano) });
            RT.__InternalSend(oDCbGridBrowser.Server, "FIELDPUT", new __Usual[] { SymbolTable._bname, oIvMaster.FIELDGET(SymbolTable._flookup) });
            RT.__InternalSend(oDCbGridBrowser.Server, "FIELDPUT", new __Usual[] { SymbolTable._bphone, oIvMastr2.FIELDGET(sField) });
        }
        else
        {
            RT.__InternalSend(oDCbGridBrowser.Server, "Append", new __Usual[0]);
            RT.__InternalSend(oDCbGridBrowser.Server, "FIELDPUT", new __Usual[] { SymbolTable._bano, oIvMaster.FIELDGET(SymbolTable._fano) });
            RT.__InternalSend(oDCbGridBrowser.Server, "FIELDPUT", new __Usual[] { SymbolTable._bname, oIvMaster.FIELDGET(SymbolTable._flookup) });
            if (RT.Empty(sField))
            {
                App.MsgBox(RT.Symbol2String((__Symbol)sField) + " Field", oIvMaster.Name + RT.Str2((__Float)oIvMaster.RecNo, 7));
            }
            else
            {
                RT.__InternalSend(oDCbGridBrowser.Server, "FIELDPUT", new __Usual[] { SymbolTable._bphone, oIvMaster.FIELDGET(sField) });
            }
        }
        // Search1 and SearchAddr read nFound after their walk to choose between showing the grid
        // and resetting the window.
        nFound = nFound + 1;
        oDCFxFound.CurrentText = RT.Str2((__Float)nFound, 7);
        return aResult;
    }

    /// <summary>
    /// Empties the grid if one exists, then binds the browser to a fresh array server with three
    /// columns (BANO numeric 7, BNAME character 50, BPHONE character 15) and no orders. XPreShow
    /// calls it just before EnableDisableControls(1), which hides the grid until a search finds
    /// records.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        if (lGridExists)
        {
            RT.__InternalSend(oDCbGridBrowser.Server, "Zap", new __Usual[0]);
            lGridExists = false;
        }

        // EnableDisableControls(1), which follows in XPreShow, overrides both states: it
        // re-enables the search button and hides Select.
        oCCPBSearchAbort.Disable();
        oCCPBSelect.Enable();

        solreTor.bServer.bArrayServer oGridServer;
        __Array aStruct = new __Array(new __Usual[0]);
        RT.AAdd(aStruct, new __Array(new __Usual[] { "BANO", "N", 7, 0, "File" }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "BNAME", "C", 50, 0, "Name" }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "BPHONE", "C", 15, 0, "Name" }));

        __Array aOrder = new __Array(new __Usual[0]);

        oGridServer = new solreTor.bServer.bArrayServer(aStruct, aOrder);
        App.XInitBrowser(oDCbGridBrowser, oGridServer, "STANDARD", 10, false);
        App.XMaxFitLen(oDCbGridBrowser, "BANO/BNAME/BPHONE");
        RT.IVarPut(oDCbGridBrowser.GetColumn("BANO"), "Alignment", 3);
        lGridExists = true;

        return __Usual._NIL;
    }

    /// <summary>
    /// Passes the BANO value of the grid's current row to EndSearch. PBSelect routes the Select
    /// button here, so a double click and the button end the search the same way.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] args)
    {
        EndSearch(RT.__InternalSend(oDCbGridBrowser.Server, "FIELDGET", new __Usual[] { SymbolTable._bano }));
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the base handler first. Then, unless lSkipEdit is set, it enables the house number,
    /// pre-direction, street type and post-direction edits only while the street edit holds text.
    /// EnableDisableControls(1) starts them disabled.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = GetParam(args, 0);
        object oControl = null;
        if (!RT.IsNil(oControlEvent))
        {
            // The edited control comes from the event's Control property. Its NameSym below
            // decides whether the street edit was the one changed.
            oControl = __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }
        base.EditChange(oControlEvent);
        if (!lSkipEdit)
        {
            if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._streetsle)
            {
                if (RT.Empty(oDCStreetSLE.CurrentText))
                {
                    oDCHousenumSLE.Disable();
                    oDCPreDirSLE.Disable();
                    oDCStrTypeSLE.Disable();
                    oDCPostDirSLE.Disable();
                }
                else
                {
                    oDCHousenumSLE.Enable();
                    oDCPreDirSLE.Enable();
                    oDCStrTypeSLE.Enable();
                    oDCPostDirSLE.Enable();
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// nParAct 0 puts the window into its searching state: every criteria edit is locked, the
    /// button reads "Abort", and progress and counters are shown. Any other value resets to entry
    /// state: the grid is hidden, the search flags are cleared, the edits are enabled and the
    /// button reads "Search". Search1 and SearchAddr call it with 1 when nothing was found.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = GetParam(args, 0);
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            oDCPhoneSLE.Disable();
            oDCStreetSLE.Disable();
            oDCKeywordSLE.Disable();
            oDCEmailSLE.Disable();
            oDCLookupSLE.Disable();
            oDCLastNameSLE.Disable();
            oDCFirstNameSLE.Disable();
            oDCGreetingSLE.Disable();
            oDCCitySLE.Disable();
            oDCStateSLE.Disable();
            oDCZipSLE.Disable();
            oDCCompanySLE.Disable();
            oDCCountySLE.Disable();
            oDCMunTwpSLE.Disable();
            oDCWardSLE.Disable();
            oDCPrecinctSLE.Disable();
            //
            cClientNo = Core.Space(7);
            oCCPBSearchAbort.Caption = "Abort";
            oDCProgressBar.Show();
            oDCCheckedFx.Show();
            oDCFxChecked.Show();
            oDCFoundFx.Show();
            oDCFxFound.Show();
        }
        else
        {
            // With lGridExists cleared, a later BuildGrid skips its Zap; PBSearchAbort empties the
            // grid server itself before each search.
            lGridExists = false;
            oDCbGridBrowser.Hide();
            //
            lSearching = false;
            lAbortSearch = false;
            oDCPhoneSLE.Enable();
            oDCStreetSLE.Enable();
            // The four address-detail edits stay disabled until EditChange sees text in the street
            // edit.
            oDCHousenumSLE.Disable();
            oDCPreDirSLE.Disable();
            oDCStrTypeSLE.Disable();
            oDCPostDirSLE.Disable();
            oDCKeywordSLE.Enable();
            oDCEmailSLE.Enable();
            oDCLookupSLE.Enable();
            oDCLastNameSLE.Enable();
            oDCFirstNameSLE.Enable();
            oDCGreetingSLE.Enable();
            oDCCitySLE.Enable();
            oDCStateSLE.Enable();
            oDCZipSLE.Enable();
            oDCCompanySLE.Enable();
            oDCCountySLE.Enable();
            // Municipality, ward and precinct start disabled; PostInit hands these three edits to
            // the county edit.
            oDCMunTwpSLE.Disable();
            oDCWardSLE.Disable();
            oDCPrecinctSLE.Disable();
            //
            cClientNo = Core.Space(7);
            oCCPBSearchAbort.Caption = "Search";
            oCCPBSearchAbort.Enable();
            //
            oDCProgressBar.Hide();
            oCCPBSelect.Hide();
            oDCCheckedFx.Hide();
            oDCFxChecked.Hide();
            oDCFoundFx.Hide();
            oDCFxFound.Hide();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Reads FANO from oIvMaster's current record into nClientNo and shows the XClientName text for
    /// that number in the info line.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual GridRowChanged(params __Usual[] args)
    {
        //
        nClientNo = (uint)oIvMaster.FIELDGET(SymbolTable._fano);
        oDCFxInfo.Buffer = App.XClientName(nClientNo, oIvMaster, 5);
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets LoopExited to true. With an empty cSeek it takes oIvMaster's EoF state instead. Returns
    /// the flag.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cSeek" })]
    public virtual __Usual LoopExit(params __Usual[] args)
    {
        __Usual cSeek = GetParam(args, 0);
        LoopExited = true;
        if (RT.Empty(cSeek))
        {
            LoopExited = (bool)oIvMaster.EoF;
        }
        return LoopExited;
    }

    /// <summary>
    /// While lSearching is true, a click only raises lAbortSearch, which Search2 checks after
    /// DoEvents on the next record. Otherwise it collects the criteria and requires at least one to
    /// be given. It then resets the counters, opens the MASTR2 file and dispatches to SearchAddr or
    /// Search1.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSearchAbort(params __Usual[] args)
    {
        string cTarget = "", cOrder = "";
        if (lSearching)
        {
            lAbortSearch = true;
        }
        else
        {
            // The phone is normalized by XFixPhone and written back, so the edit shows the same
            // text that Search2 compares with the phone fields.
            cPhone = App.XFixPhone((string)oDCPhoneSLE.Buffer);
            oDCPhoneSLE.Buffer = cPhone;
            cKeyword = Core.RTrim((string)oDCKeywordSLE.Buffer);
            // The e-mail is trimmed on both sides and upper-cased because Search2 tests it as a
            // substring of the upper-cased field. The name fields are only right-trimmed: their
            // edits hold upper case ("@!").
            cEmail = Core.Upper(Core.AllTrim((string)oDCEmailSLE.Buffer));
            cLookup = Core.RTrim((string)oDCLookupSLE.Buffer);
            cLastName = Core.RTrim((string)oDCLastNameSLE.Buffer);
            cFirstName = Core.RTrim((string)oDCFirstNameSLE.Buffer);
            cGreeting = Core.RTrim((string)oDCGreetingSLE.Buffer);
            cCity = Core.RTrim((string)oDCCitySLE.Buffer);
            cState = Core.RTrim((string)oDCStateSLE.Buffer);
            cZip = Core.RTrim((string)oDCZipSLE.Buffer);
            cCompany = Core.RTrim((string)oDCCompanySLE.Buffer);
            // Fixed widths make the cTarget built below line up with the concatenated county,
            // municipality, ward and precinct fields in Search1's COUNTY loops. A blank input
            // becomes all spaces, which RT.Empty still treats as empty.
            cCounty = RT.PadR(oDCCountySLE.Buffer, 3, " ");
            cMunTwp = RT.PadR(oDCMunTwpSLE.Buffer, 20, " ");
            cWard = RT.PadR(oDCWardSLE.Buffer, 2, " ");
            cPrecinct = RT.PadR(oDCPrecinctSLE.Buffer, 15, " ");
            //
            if (RT.Empty(cKeyword + cEmail + cLookup + cPhone + cLastName + cFirstName + cGreeting + cCity + cState + cZip + cCompany + cCounty + cMunTwp + cWard + cPrecinct))
            {
                if (RT.Empty(oDCHousenumSLE.Buffer + oDCPreDirSLE.Buffer + oDCStreetSLE.Buffer + oDCStrTypeSLE.Buffer + oDCPostDirSLE.Buffer))
                {
                    App.MsgBox("No search parameters entered.  Try again.", "Missing Parameters");
                    oDCKeywordSLE.SetFocus();
                    return __Usual._NIL;
                }
            }
            // Counters are reset before Search2 increments them. lAbortSearch is cleared so that
            // an abort left over from the last search cannot stop this one at its first record.
            nChecked = 0;
            nFound = 0;
            lSearching = true;
            lAbortSearch = false;
            EnableDisableControls(0);
            // Rows from the previous search are removed so the grid matches the nFound count that
            // starts again at zero.
            RT.__InternalSend(oDCbGridBrowser.Server, "Zap", new __Usual[0]);
            // cTarget starts empty. When no branch below sets it, Search1 gets an empty seek and
            // walks the whole order.
            cTarget = Core.Space(0);
            // MASTR2 is opened for each search with order FILE, so Search2 can seek it by
            // oIvMaster's FANO value.
            oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
            oIvMastr2.SetOrder("FILE");
            //
            // SEARCH
            if (!RT.Empty(oDCHousenumSLE.Buffer + oDCPreDirSLE.Buffer + oDCStreetSLE.Buffer + oDCStrTypeSLE.Buffer + oDCPostDirSLE.Buffer))
            {
                // instant addr search
                SearchAddr();
            }
            else
            {
                // check order based on form criteria
                if (Tip == "1")
                {
                    // Tip values "1" to "6" each select their own name order; any other value uses
                    // NAME.
                    cOrder = "INDNAME";
                }
                else if (Tip == "2")
                {
                    cOrder = "ORGNAME";
                }
                else if (Tip == "3")
                {
                    cOrder = "CUSTNAME";
                }
                else if (Tip == "4")
                {
                    cOrder = "VENDNAME";
                }
                else if (Tip == "5")
                {
                    cOrder = "EMPNAME";
                }
                else if (Tip == "6")
                {
                    cOrder = "PROSNAME";
                }
                else
                {
                    cOrder = "NAME";
                }
                // Instr(Tip, "15") is true when Tip's text is found inside "15", for example "1"
                // or "5". The trimmed last name then becomes both the target and cLookup, so
                // Search2 also requires the lookup field to equal it.
                if (Core.Instr(Tip, "15") && !RT.Empty(cLastName))
                {
                    cTarget = Core.AllTrim(cLastName);
                    cLookup = cTarget;
                }
                else if (RT.Empty(Tip) && RT.Empty(cLookup) && !RT.Empty(cLastName))
                {
                    // With no Tip and no lookup text, the last name sends Search1 down its special
                    // path over INDNAME, ORGNAME and VENDNAME, and cOrder chosen above is replaced
                    // there.
                    cTarget = Core.AllTrim(cLastName);
                }
                else if (!RT.Empty(cLookup))
                {
                    cTarget = Core.AllTrim(cLookup);
                }
                else if (!RT.Empty(cCounty) && !RT.Empty(cMunTwp)) // WC
                {
                    // Example: county "A" and municipality "B" give "A" plus two spaces and "B"
                    // plus nineteen spaces, 23 characters. Adding a precinct appends ward and
                    // precinct for 40 characters, two ward spaces included if the ward is blank; a
                    // ward alone gives 25.
                    cTarget = cCounty + cMunTwp;
                    if (!RT.Empty(cPrecinct))
                    {
                        cTarget = cTarget + cWard + cPrecinct;
                    }
                    else if (!RT.Empty(cWard))
                    {
                        cTarget += cWard;
                    }
                    cOrder = "COUNTY";
                }
                else if (!RT.Empty(cCounty)) // WC
                {
                    cTarget = cCounty;
                    cOrder = "COUNTY";
                }
                //
                Search1(cTarget, cOrder);
            }
        }
        // This also runs on the abort click itself, so lSearching and the caption reset at once,
        // before the interrupted walk reaches lAbortSearch on its next record.
        lSearching = false;
        oCCPBSearchAbort.Caption = "Search";
        return __Usual._NIL;
    }

    /// <summary>
    /// Same action as a double click on a grid row.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        //
        this.CellDoubleClick();
        return __Usual._NIL;
    }

    /// <summary>
    /// Connects the edits after creation. Each edit reports to oDCFxInfo through ParentFx, and the
    /// street edit gets its four companion edits and a StreetCode call with an empty string. The
    /// county, municipality and ward edits get references to the edits below them in that chain.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        //
        oDCKeywordSLE.ParentFx = oDCFxInfo;
        oDCEmailSLE.ParentFx = oDCFxInfo;
        oDCPhoneSLE.ParentFx = oDCFxInfo;
        oDCStreetSLE.StrtypeControl = oDCStrTypeSLE;
        oDCStreetSLE.PreDirControl = oDCPreDirSLE;
        oDCStreetSLE.PostDirControl = oDCPostDirSLE;
        oDCStreetSLE.HouseNumControl = oDCHousenumSLE;
        oDCStreetSLE.StreetCode(Core.Space(0));
        oDCStrTypeSLE.ParentFx = oDCFxInfo;
        oDCStreetSLE.ParentFx = oDCFxInfo;
        oDCPreDirSLE.ParentFx = oDCFxInfo;
        oDCPostDirSLE.ParentFx = oDCFxInfo;
        oDCHousenumSLE.ParentFx = oDCFxInfo;
        oDCLookupSLE.ParentFx = oDCFxInfo;
        oDCLastNameSLE.ParentFx = oDCFxInfo;
        oDCFirstNameSLE.ParentFx = oDCFxInfo;
        oDCGreetingSLE.ParentFx = oDCFxInfo;
        oDCCitySLE.ParentFx = oDCFxInfo;
        oDCStateSLE.ParentFx = oDCFxInfo;
        oDCZipSLE.ParentFx = oDCFxInfo;
        oDCCompanySLE.ParentFx = oDCFxInfo;
        oDCCountySLE.ParentFx = oDCFxInfo;
        oDCCntyDescSLE.ParentFx = oDCFxInfo;
        oDCMunTwpSLE.ParentFx = oDCFxInfo;
        oDCWardSLE.ParentFx = oDCFxInfo;
        oDCPrecinctSLE.ParentFx = oDCFxInfo;
        oDCCountySLE.DescControl = oDCCntyDescSLE;
        oDCCountySLE.MunySLE = oDCMunTwpSLE;
        oDCCountySLE.WardSLE = oDCWardSLE;
        oDCCountySLE.PrecinctSLE = oDCPrecinctSLE;
        oDCMunTwpSLE.WardSLE = oDCWardSLE;
        oDCMunTwpSLE.PrecinctSLE = oDCPrecinctSLE;
        oDCWardSLE.PrecinctSLE = oDCPrecinctSLE;
        //
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the order, the progress range and the starting record, then loops while a condition
    /// holds, calling Search2 for each record. Search2 does the skip, so each loop body is just
    /// that call. There are three cases: last name only, a seek target, and no target, which walks
    /// every record and may be filtered to records with a company. It then reports the count and
    /// either shows the grid or resets the window.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cSeek", "cOrder" })]
    public virtual __Usual Search1(params __Usual[] args)
    {
        __Usual cSeek = GetParam(args, 0);
        __Usual cOrder = GetParam(args, 1);
        int nRecs = 0, nRecNo = 0;
        int nFirstKey, nLastKey;
        bool lContinue;

        oDCFxInfo.Buffer = "Setting up search ... PLEASE WAIT";
        oDCProgressBar.UnitSize = 1;
        // The order is set before any seek, because Seek and OrderKeyNo work on the current order.
        oIvMaster.SetOrder(cOrder);
        // Example: if the INDNAME keys equal to the last name run from key 40 to key 45, that
        // counts 6. The full key counts of ORGNAME and VENDNAME are added because those orders are
        // walked in full.
        if (RT.Empty(Tip) && RT.Empty(cLookup) && !RT.Empty(cLastName))
        {
            lContinue = true;
            nRecs = nRecNo = 0;
            oIvMaster.SetOrder("INDNAME");
            // A seek with the last flag false lands on the first matching key, and with it true on
            // the last. The difference of their key numbers plus one is the count of matches.
            if ((bool)oIvMaster.Seek(cLastName, false, false))
            {
                nRecNo = (int)oIvMaster.RecNo;
                nFirstKey = (int)oIvMaster.OrderKeyNo("INDNAME");
                oIvMaster.Seek(cLastName, false, true);
                nLastKey = (int)oIvMaster.OrderKeyNo("INDNAME");
                nRecs = nLastKey + 1 - nFirstKey;
            }
            oIvMaster.SetOrder("ORGNAME");
            nRecs = (int)((__Usual)nRecs + oIvMaster.OrderKeyCount("ORGNAME"));
            oIvMaster.SetOrder("VENDNAME");
            nRecs = (int)((__Usual)nRecs + oIvMaster.OrderKeyCount("VENDNAME"));
            //
            oDCProgressBar.Range32 = new VO.Range(1, nRecs);
        }
        else
        {
            if (!RT.Empty(cSeek))
            {
                // A target that is not found skips the walk; the report below then says "No
                // records found." and the window resets.
                if (!(bool)oIvMaster.Seek(cSeek, false, false))
                {
                    App.MsgBox("CAN'T FIND " + cSeek, cOrder);
                    lContinue = false;
                }
                else
                {
                    lContinue = true;
                    nRecNo = (int)oIvMaster.RecNo;
                    nFirstKey = (int)oIvMaster.OrderKeyNo(cOrder);
                    oIvMaster.Seek(cSeek, false, true);
                    nLastKey = (int)oIvMaster.OrderKeyNo(cOrder);
                    // The second seek moved to the last match, so GoTo returns to the first one
                    // for the walk.
                    oIvMaster.GoTo(nRecNo);
                    oDCProgressBar.Range32 = new VO.Range(1, nLastKey + 1 - nFirstKey);
                }
            }
            else
            {
                // With no target, the range covers every key in the order.
                oDCProgressBar.Range32 = new VO.Range(1, oIvMaster.OrderKeyCount(cOrder));
                lContinue = true;
            }
        }
        if (lContinue)
        {
            oDCProgressBar.Position = 1;
            oDCProgressBar.Show();
            if (!RT.Empty(cSeek))
            {
                // In this branch cSeek holds the trimmed last name, and the loop compares the
                // upper-cased lookup field to cLastName; the ORGNAME and VENDNAME walks always run.
                if (RT.Empty(Tip) && RT.Empty(cLookup) && !RT.Empty(cLastName))
                {
                    // nRecNo stays 0 when the INDNAME seek failed, which skips this walk.
                    if (nRecNo > 0)
                    {
                        oIvMaster.SetOrder("INDNAME");
                        oIvMaster.GoTo(nRecNo);
                        while (RT.__StringEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._flookup)), cLastName) && !(bool)oIvMaster.EoF)
                        {
                            this.Search2();
                        }
                    }
                    oIvMaster.SetOrder("ORGNAME");
                    oIvMaster.GoTop();
                    while (!(bool)oIvMaster.EoF)
                    {
                        this.Search2();
                    }
                    oIvMaster.SetOrder("VENDNAME");
                    oIvMaster.GoTop();
                    while (!(bool)oIvMaster.EoF)
                    {
                        this.Search2();
                    }
                }
                else
                {
                    // Instr("NAME", cOrder) is true for each name order PBSearchAbort picks, since
                    // all contain "NAME"; COUNTY is the only other order it passes.
                    if (Core.Instr("NAME", (string)cOrder))
                    {
                        while (__Usual.__InexactEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._flookup)), cSeek) && !(bool)oIvMaster.EoF)
                        {
                            this.Search2();
                        }
                    }
                    else
                    {
                        if (__Usual.__InexactEquals(cOrder, "COUNTY"))
                        {
                            if (!RT.Empty(cPrecinct))
                            {
                                // The number of fields joined matches how cTarget was built in
                                // PBSearchAbort: four with a precinct, three with a ward, two with
                                // a municipality, and county alone otherwise.
                                while (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fcounty) + oIvMaster.FIELDGET(SymbolTable._fmuntwp) + oIvMaster.FIELDGET(SymbolTable._fward) + oIvMaster.FIELDGET(SymbolTable._fpct), cSeek) && !(bool)oIvMaster.EoF)
                                {
                                    this.Search2();
                                }
                            }
                            else if (!RT.Empty(cWard))
                            {
                                while (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fcounty) + oIvMaster.FIELDGET(SymbolTable._fmuntwp) + oIvMaster.FIELDGET(SymbolTable._fward), cSeek) && !(bool)oIvMaster.EoF)
                                {
                                    this.Search2();
                                }
                            }
                            else if (!RT.Empty(cMunTwp))
                            {
                                while (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fcounty) + oIvMaster.FIELDGET(SymbolTable._fmuntwp), cSeek) && !(bool)oIvMaster.EoF)
                                {
                                    this.Search2();
                                }
                            }
                            else
                            {
                                while (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fcounty), cSeek) && !(bool)oIvMaster.EoF)
                                {
                                    this.Search2();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                bool lCompanySearch = false;
                if (!RT.Empty(cCompany))
                {
                    lCompanySearch = true;
                    // The filter limits the walk to records whose FCOMPANY is not empty. Count
                    // sets the progress range to the filtered total, and the GoTop below
                    // repositions before the walk.
                    oIvMaster.SetFilter(__Usual._NIL, "!Empty(FCOMPANY)");
                    oIvMaster.GoBottom();
                    oIvMaster.GoTop();
                    oDCFxInfo.Buffer = "Checking potential matches ... PLEASE WAIT";
                    nRecs = (int)oIvMaster.Count();
                    oDCProgressBar.InitShow(nRecs);
                }
                oIvMaster.GoTop();
                while (!(bool)oIvMaster.EoF)
                {
                    this.Search2();
                }
                if (lCompanySearch)
                {
                    // The filter is removed so later seeks and walks on oIvMaster see every record
                    // again.
                    oIvMaster.ClearFilter();
                }
            }
        }
        // Example: nFound 0 gives "No records found.", 1 gives "1 record found." and 12 gives "12
        // records found."
        oDCFxInfo.Buffer = (nFound > 0 ? Core.LTrim(RT.Str2((__Float)nFound, 7)) : "No") + (nFound == 1 ? " record " : " records ") + "found.";
        if (nFound > 0)
        {
            oCCPBSelect.Show();
            oDCbGridBrowser.GoTop();
            oDCbGridBrowser.Show();
            oDCbGridBrowser.SetFocus();
        }
        else
        {
            // When nothing is found the window beeps, waits two seconds so the message can be
            // read, then returns to entry state.
            App.XSBeep();
            App.XDelayBySeconds((__Float)2);
            this.EnableDisableControls(1);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Tests oIvMaster's current record against every criterion that is not blank. A failed lookup,
    /// company, precinct, ward, municipality or county test rejects the record outright by clearing
    /// lRetry. Other failures set one of the flags n1 to n9, which the MASTR2 record may clear.
    /// symKey ends as the field of the last criterion that matched, and that field's value is shown
    /// in the grid.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Search2(params __Usual[] args)
    {
        bool lFound;
        __Symbol symKey = default;
        string cMatch = "";
        string cTip = "";
        int cAlpha;
        string sKey = "";

        // The checked count is raised before the abort test, so an aborted record is counted.
        // DoEvents lets a pending click on the button run PBSearchAbort.
        nChecked = nChecked + 1;
        oDCFxChecked.CurrentText = RT.Str2((__Float)nChecked, 7);
        RT.DoEvents();
        if (lAbortSearch)
        {
            // Moves the master past its last record, because the calling loops do not read this
            // result and end only at the end of the file.
            oIvMaster.GoBottom();
            oIvMaster.Skip(1);
            return false;
        }
        lFound = true;
        bool lRetry = true;
        // Flag meanings: n1 phone, n2 last name, n3 first name, n4 greeting, n5 city, n6 state, n7
        // zip, n8 e-mail, n9 keyword. nPhoneHit only decides n1.
        byte nPhoneHit, n1, n2, n3, n4, n5, n6, n7, n8, n9;
        nPhoneHit = n1 = n2 = n3 = n4 = n5 = n6 = n7 = n8 = n9 = 0;
        cTip = "M";  // Main Record Value
        //
        // phone
        if (!RT.Empty(cPhone))
        {
            // The five number fields are tried in order, and the first that matches sets symKey.
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._ft1), cPhone))
            {
                nPhoneHit = 1;
                symKey = SymbolTable._ft1;
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._ft2), cPhone))
            {
                nPhoneHit = 1;
                symKey = SymbolTable._ft2;
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._ft3), cPhone))
            {
                nPhoneHit = 1;
                symKey = SymbolTable._ft3;
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fcell), cPhone))
            {
                nPhoneHit = 1;
                symKey = SymbolTable._fcell;
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._ffax), cPhone))
            {
                nPhoneHit = 1;
                symKey = SymbolTable._ffax;
            }
            if (nPhoneHit == 0)
            {
                lFound = false;
                n1 = 1;
            }
        }
        //
        // lookup
        if (!RT.Empty(cLookup))
        {
            // The companion retry has no lookup test, so a miss here also clears lRetry.
            if (RT.__StringEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._flookup)), cLookup))
            {
                symKey = SymbolTable._flookup;
            }
            else
            {
                lFound = false;
                lRetry = false;
            }
        }
        //
        // company
        if (!RT.Empty(cCompany))
        {
            // Instr(cCompany, field) is true when the company text appears anywhere in the
            // upper-cased field, so part of a name is enough.
            if (Core.Instr(cCompany, Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._fcompany))))
            {
                symKey = SymbolTable._fcompany;
            }
            else
            {
                lFound = false;
                lRetry = false;
            }
        }
        //
        // last name
        if (!RT.Empty(cLastName))
        {
            if (RT.__StringEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._flast)), cLastName))
            {
                symKey = SymbolTable._flast;
            }
            else
            {
                lFound = false;
                n2 = 1;
            }
        }
        //
        // first name
        if (!RT.Empty(cFirstName))
        {
            if (RT.__StringEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._ffirst)), cFirstName))
            {
                symKey = SymbolTable._ffirst;
            }
            else
            {
                lFound = false;
                n3 = 1;
            }
        }
        //
        // greeting name
        if (!RT.Empty(cGreeting))
        {
            if (RT.__StringEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._fgreeting)), cGreeting))
            {
                symKey = SymbolTable._fgreeting;
            }
            else
            {
                lFound = false;
                n4 = 1;
            }
        }
        //
        // zip
        if (!RT.Empty(cZip))
        {
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fzip), cZip))
            {
                symKey = SymbolTable._fzip;
            }
            else
            {
                lFound = false;
                n7 = 1;
            }
        }
        //
        // city
        if (!RT.Empty(cCity))
        {
            if (RT.__StringEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._fcity)), cCity))
            {
                symKey = SymbolTable._fcity;
            }
            else
            {
                lFound = false;
                n5 = 1;
            }
        }
        //
        // state
        if (!RT.Empty(cState))
        {
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fstate), cState))
            {
                symKey = SymbolTable._fstate;
            }
            else
            {
                lFound = false;
                n6 = 1;
            }
        }
        //
        // precinct
        if (!RT.Empty(cPrecinct))
        {
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fpct), cPrecinct))
            {
                symKey = SymbolTable._fpct;
            }
            else
            {
                lFound = false;
                lRetry = false;
            }
        }
        //
        // ward
        if (!RT.Empty(cWard))
        {
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fward), cWard))
            {
                symKey = SymbolTable._fward;
            }
            else
            {
                lFound = false;
                lRetry = false;
            }
        }
        //
        // twp
        if (!RT.Empty(cMunTwp))
        {
            // Same rule as the other hard criteria, written as a not-equal test.
            if (__Usual.__InexactNotEquals(oIvMaster.FIELDGET(SymbolTable._fmuntwp), cMunTwp))
            {
                lFound = false;
                lRetry = false;
            }
            else
            {
                symKey = SymbolTable._fmuntwp;
            }
        }
        //
        // county
        if (!RT.Empty(cCounty))
        {
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fcounty), cCounty))
            {
                symKey = SymbolTable._fcounty;
            }
            else
            {
                lFound = false;
                lRetry = false;
            }
        }
        //
        // email
        if (!RT.Empty(cEmail))
        {
            // The e-mail may appear anywhere in the upper-cased field.
            if (Core.Instr(cEmail, Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._femail))))
            {
                symKey = SymbolTable._femail;
            }
            else
            {
                lFound = false;
                n8 = 1;
            }
        }
        //
        // keyword
        if (!RT.Empty(cKeyword))
        {
            // The 24 fields are trimmed and joined with "~" between them, so the keyword cannot
            // run across two values unless it contains "~". It matches when found anywhere in the
            // upper-cased join.
            foreach (__Symbol symField in new __Symbol[] { SymbolTable._flookup, SymbolTable._fpref, SymbolTable._flast, SymbolTable._ffirst, SymbolTable._fmiddle, SymbolTable._fsuff, SymbolTable._ftitle, SymbolTable._fcompany, SymbolTable._fspouse, SymbolTable._faddr1, SymbolTable._faddr2, SymbolTable._fcity, SymbolTable._fstate, SymbolTable._fzip, SymbolTable._ft1, SymbolTable._ft2, SymbolTable._ft3, SymbolTable._fcell, SymbolTable._ffax, SymbolTable._fgreeting, SymbolTable._femail, SymbolTable._ft1desc, SymbolTable._ft2desc, SymbolTable._ft3desc })
            {
                cMatch += Core.AllTrim((string)oIvMaster.FIELDGET(symField)) + "~";
            }
            if (Core.Instr(cKeyword, Core.Upper(cMatch)))
            {
                // FindMatch, given "M" and oIvMaster, supplies the symbol that names the matching
                // field.
                symKey = (__Symbol)this.FindMatch("M", cKeyword, oIvMaster);
            }
            else
            {
                lFound = false;
                n9 = 1;
            }
        }
        //
        if (!lFound && lRetry)
        {
            // This retry runs only when a flagged criterion failed and no hard criterion did.
            // Example: last name "SMITH" matches oIvMaster but the city does not, so n5 is 1. If
            // the MASTR2 record's city matches, n5 returns to 0 and the record is found with cTip
            // "W".
            cTip = "W";  // Companion Record Value
            cAlpha = (int)oIvMaster.FIELDGET(SymbolTable._fano);
            sKey = (string)oIvMaster.FIELDGET(SymbolTable._fkey);
            // The seek uses the master's FANO in MASTR2's FILE order. Without a MASTR2 record,
            // lFound stays false.
            if ((bool)oIvMastr2.Seek(cAlpha, false, false))
            {
                //
                // email
                if (!lFound && !RT.Empty(cEmail) && Core.Instr(cEmail, Core.Upper((string)oIvMastr2.FIELDGET(SymbolTable._femail))))
                {
                    n8 = 0;
                    symKey = SymbolTable._femail;
                }
                //
                if (!Core.Instr(sKey, "15"))  // skip if search by nickname
                {
                    //
                    // phone
                    if (!RT.Empty(cPhone))
                    {
                        if (__Usual.__InexactEquals(oIvMastr2.FIELDGET(SymbolTable._ft1), cPhone))
                        {
                            n1 = 0;
                            symKey = SymbolTable._ft1;
                        }
                        else if (__Usual.__InexactEquals(oIvMastr2.FIELDGET(SymbolTable._ft2), cPhone))
                        {
                            n1 = 0;
                            symKey = SymbolTable._ft2;
                        }
                        else if (__Usual.__InexactEquals(oIvMastr2.FIELDGET(SymbolTable._ft3), cPhone))
                        {
                            n1 = 0;
                            symKey = SymbolTable._ft3;
                        }
                        else if (__Usual.__InexactEquals(oIvMastr2.FIELDGET(SymbolTable._fcell), cPhone))
                        {
                            n1 = 0;
                            symKey = SymbolTable._fcell;
                        }
                        else if (__Usual.__InexactEquals(oIvMastr2.FIELDGET(SymbolTable._ffax), cPhone))
                        {
                            n1 = 0;
                            symKey = SymbolTable._ffax;
                        }
                    }
                    //
                    // last name
                    if (!RT.Empty(cLastName) && RT.__StringEquals(Core.Upper((string)oIvMastr2.FIELDGET(SymbolTable._flast)), cLastName))
                    {
                        symKey = SymbolTable._flast;
                        n2 = 0;
                    }
                    //
                    // first name
                    if (!RT.Empty(cFirstName) && RT.__StringEquals(Core.Upper((string)oIvMastr2.FIELDGET(SymbolTable._ffirst)), cFirstName))
                    {
                        symKey = SymbolTable._ffirst;
                        n3 = 0;
                    }
                    //
                    // greeting name
                    if (!RT.Empty(cGreeting) && RT.__StringEquals(Core.Upper((string)oIvMastr2.FIELDGET(SymbolTable._fgreeting)), cGreeting))
                    {
                        symKey = SymbolTable._fgreeting;
                        n4 = 0;
                    }
                    //
                }
                //
                // zip
                if (!RT.Empty(cZip) && __Usual.__InexactEquals(oIvMastr2.FIELDGET(SymbolTable._fzip), cZip))
                {
                    symKey = SymbolTable._fzip;
                    n7 = 0;
                }
                //
                // city
                if (!RT.Empty(cCity) && RT.__StringEquals(Core.Upper((string)oIvMastr2.FIELDGET(SymbolTable._fcity)), cCity))
                {
                    symKey = SymbolTable._fcity;
                    n5 = 0;
                }
                //
                // state
                if (!RT.Empty(cState) && __Usual.__InexactEquals(oIvMastr2.FIELDGET(SymbolTable._fstate), cState))
                {
                    symKey = SymbolTable._fstate;
                    n6 = 0;
                }
                //
                // keyword
                if (!RT.Empty(cKeyword))
                {
                    string cCompanion = "";
                    // Unlike the master join, these 15 fields are joined untrimmed and without a
                    // separator, and lookup, company, zip and phone numbers are not among them.
                    foreach (__Symbol symField in new __Symbol[] { SymbolTable._fpref, SymbolTable._flast, SymbolTable._ffirst, SymbolTable._fgreeting, SymbolTable._fmiddle, SymbolTable._fsuff, SymbolTable._ftitle, SymbolTable._faddr1, SymbolTable._faddr2, SymbolTable._fcity, SymbolTable._fstate, SymbolTable._femail, SymbolTable._ft1desc, SymbolTable._ft2desc, SymbolTable._ft3desc })
                    {
                        cCompanion += (string)oIvMastr2.FIELDGET(symField);
                    }
                    if (Core.Instr(cKeyword, Core.Upper(cCompanion)))
                    {
                        n9 = 0;
                        symKey = (__Symbol)this.FindMatch("W", cKeyword, oIvMastr2);
                    }
                }
                //
                if (n1 + n2 + n3 + n4 + n5 + n6 + n7 + n8 + n9 == 0)
                {
                    // Only when all nine flags are zero, meaning every flagged criterion was met
                    // by either record, does the record count as found.
                    lFound = true;
                }
            }
        }
        if (lFound)
        {
            // With cTip "W", AddResult reads symKey's field from oIvMastr2, which is still on the
            // MASTR2 record found above.
            AddResult(cTip, symKey);
        }
        // The record advances here on every path except an abort, which has gone to the end of
        // the file. The loops in Search1 depend on this to move forward.
        oIvMaster.Skip(1);
        // The progress bar advances once per record, matching the range Search1 set in records.
        oDCProgressBar.Advance(1);
        return true;
    }

    /// <summary>
    /// Searches by address in the STREET order, saving oIvMaster's current order and restoring it
    /// afterwards. A seek on the full composed key takes one path, and a seek on the street name
    /// alone takes the other. It reports the result and shows the grid or resets like Search1, but
    /// with no progress bar; nRecs counts added rows in the checked display.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual SearchAddr(params __Usual[] args)
    {
        bool lGot;
        string cStreet = "", cStrdir = "", cStrtype = "", cStrpost = "";
        string cHousenum = "", cStName = "", cOrder = "";
        int nRecs = 0;

        cStreet = Core.RTrim((string)oDCStreetSLE.Buffer);
        cStrtype = Core.RTrim((string)oDCStrTypeSLE.Buffer);
        cStrdir = Core.RTrim((string)oDCPreDirSLE.Buffer);
        cStrpost = Core.RTrim((string)oDCPostDirSLE.Buffer);
        // The house number is trimmed and right-aligned in six characters: "12" becomes four
        // spaces and "12". A blank one becomes six spaces, which RT.Empty treats as blank.
        cHousenum = RT.PadL(Core.AllTrim((string)oDCHousenumSLE.Buffer), 6, " ");
        // Field widths are street 28, type 4, pre-direction 2, post-direction 2 and house number
        // 6, with trailing blanks trimmed. Example: "MAIN", "ST" and house "12" give a
        // 42-character key. "MAIN" alone gives just "MAIN", since the padding is all trailing.
        cStName = Core.RTrim(RT.PadR(cStreet, 28, " ") + RT.PadR(cStrtype, 4, " ") + RT.PadR(cStrdir, 2, " ") + RT.PadR(cStrpost, 2, " ") + cHousenum);
        // The current order's name is kept so that the SetOrder after the search can restore it.
        cOrder = (string)oIvMaster.OrderInfo((int)XSharp.RDD.Enums.DbOrder_Info.DBOI_NAME);
        oIvMaster.SetOrder("STREET");
        if ((bool)oIvMaster.Seek(cStName, false, false))
        {
            // A key found by its given prefix takes this fast path. Otherwise the walk falls back to
            // the street name alone and checks each part that was given.
            while (RT.__StringEquals(Core.Upper((string)(oIvMaster.FIELDGET(SymbolTable._fstreet) + oIvMaster.FIELDGET(SymbolTable._fstrtype) + oIvMaster.FIELDGET(SymbolTable._fstrdir) + oIvMaster.FIELDGET(SymbolTable._fstrpost) + oIvMaster.FIELDGET(SymbolTable._fhousenum))), cStName) && !(bool)oIvMaster.EoF)
            {
                oDCFxChecked.CurrentText = RT.Str2((__Float)(nRecs = nRecs + 1), 7);
                AddResult("M", SymbolTable._faddr1);
                oIvMaster.Skip(1);
            }
            oDCFxInfo.Buffer = (nFound > 0 ? Core.LTrim(RT.Str2((__Float)nFound, 7)) : "No") + (nFound == 1 ? " record " : " records ") + "found. (1)";
        }
        else
        {
            // Each record with the same street is checked against every part that was given, and
            // the first part that differs rejects it. Blank parts, including an all-space house
            // number, are skipped.
            if ((bool)oIvMaster.Seek(cStreet, false, false))
            {
                while (RT.__StringEquals(Core.Upper((string)oIvMaster.FIELDGET(SymbolTable._fstreet)), cStreet) && !(bool)oIvMaster.EoF)
                {
                    lGot = true;
                    if (!RT.Empty(cStrtype) && __Usual.__InexactNotEquals(oIvMaster.FIELDGET(SymbolTable._fstrtype), cStrtype))
                    {
                        lGot = false;
                    }
                    else if (!RT.Empty(cStrdir) && __Usual.__InexactNotEquals(oIvMaster.FIELDGET(SymbolTable._fstrdir), cStrdir))
                    {
                        lGot = false;
                    }
                    else if (!RT.Empty(cStrpost) && __Usual.__InexactNotEquals(oIvMaster.FIELDGET(SymbolTable._fstrpost), cStrpost))
                    {
                        lGot = false;
                    }
                    else if (!RT.Empty(cHousenum) && __Usual.__InexactNotEquals(oIvMaster.FIELDGET(SymbolTable._fhousenum), cHousenum))
                    {
                        lGot = false;
                    }
                    if (lGot)
                    {
                        oDCFxChecked.CurrentText = RT.Str2((__Float)(nRecs = nRecs + 1), 7);
                        AddResult("M", SymbolTable._faddr1);
                    }
                    oIvMaster.Skip(1);
                }
            }
            else
            {
                // Nothing found: nFound stays 0, so the window beeps and resets below.
                oDCFxInfo.Buffer = "'" + cStreet + "' NOT FOUND";
            }
        }
        oIvMaster.SetOrder(cOrder);
        if (nFound > 0)
        {
            oCCPBSelect.Show();
            oDCbGridBrowser.GoTop();
            oDCbGridBrowser.Show();
            oDCbGridBrowser.SetFocus();
        }
        else
        {
            App.XSBeep();
            App.XDelayBySeconds((__Float)2);
            EnableDisableControls(1);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Hides the lookup edit when Tip is found in "15", or sets its prompts when Tip is empty. It
    /// then builds the grid and puts the window into entry state before it is shown.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        //
        if (Core.Instr(Tip, "15"))
        {
            oDCLookupFx.Hide();
            oDCLookupSLE.Hide();
        }
        else if (RT.Empty(Tip))
        {
            oDCLookupSLE.ToolTipText = "Enter the NAME";
            oDCLookupSLE.ParentMs = "Enter the NAME";
        }
        BuildGrid();
        EnableDisableControls(1);

        return true;
    }

    /// <summary>
    /// Closes the MASTR2 file if a search opened one, puts oIvMaster back in FILE order and calls
    /// the parent window's PBAdvanced with 0.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        oIvMaster.SetOrder("FILE");
        RT.__InternalSend(oParentWD, "PBAdvanced", new __Usual[] { 0 });
        return __Usual._NIL;
    }
}
