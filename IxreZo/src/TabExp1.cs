/*
 * Holds the controls of one expense search tab and moves its criteria in and out of a tagged
 * parameter string: FillParams parses the lines into control buffers and check states, and
 * SaveParams rebuilds them through the base class's Save helpers. While the user works,
 * ButtonClick unchecks the partner box of a skip/exclude pair, EditChange recounts the filled code
 * rows into the static FilledCodeCount to show or hide match-all, and EditFocusChange corrects the
 * amount and date fields when focus leaves them. PostInit must run before the field classes use
 * their description and checkbox links, and XValidFields raises the parent's sExp flag before a
 * search.
 */
using _Usual = XSharp.__Usual;
using _Array = XSharp.__Array;

/// <summary>
/// Search tab for expense records, narrowed by up to six expense codes, three events, three ledger
/// accounts, three program years and three categories, plus an amount rule and a date range. Each
/// criterion row has a skip box and an exclude box, and this class keeps each pair from both being
/// checked. Criteria round-trip through parameter lines whose four-letter tags are shared by
/// FillParams and SaveParams.
/// </summary>
public partial class TabExp1 : XSearchTab
{
    /// <summary>
    /// First of six code rows. Each row is an entry field, a description control and a skip and
    /// exclude box, and PostInit hands the last three to the entry field so the field class can
    /// update them. Row n is slot n in the CODE, CODS and CODX parameter values.
    /// </summary>
    protected XExpenseSLE oDCCode1SLE;

    protected XDescControl oDCCode1DSLE;

    protected XCheckBox oDCSkip1CBX;

    protected XCheckBox oDCExclude1CBX;

    protected XExpenseSLE oDCCode2SLE;

    protected XDescControl oDCCode2DSLE;

    protected XCheckBox oDCSkip2CBX;

    protected XCheckBox oDCExclude2CBX;

    protected XExpenseSLE oDCCode3SLE;

    protected XDescControl oDCCode3DSLE;

    protected XCheckBox oDCSkip3CBX;

    protected XCheckBox oDCExclude3CBX;

    protected XExpenseSLE oDCCode4SLE;

    protected XDescControl oDCCode4DSLE;

    protected XCheckBox oDCSkip4CBX;

    protected XCheckBox oDCExclude4CBX;

    protected XExpenseSLE oDCCode5SLE;

    protected XDescControl oDCCode5DSLE;

    protected XCheckBox oDCSkip5CBX;

    protected XCheckBox oDCExclude5CBX;

    protected XExpenseSLE oDCCode6SLE;

    protected XDescControl oDCCode6DSLE;

    protected XCheckBox oDCSkip6CBX;

    protected XCheckBox oDCExclude6CBX;

    /// <summary>
    /// Match-all box for the code group. EditChange shows it only while two or more code fields
    /// hold text and unchecks it before hiding it. Its state is saved under MATC as a one-element
    /// value.
    /// </summary>
    protected XCheckBox10 oDCMatchAllCBX;

    /// <summary>
    /// Column heading over the six code skip boxes. No method here reads or changes it.
    /// </summary>
    protected XFixedText10 oDCSkipFx;

    protected XFixedText10 oDCExcludeFx;

    /// <summary>
    /// Group box around the code rows. No method in this class enables, disables or clears it.
    /// </summary>
    protected XGroupBox oDCCodeGB;

    /// <summary>
    /// Amount rule choice. On focus loss an empty choice or "R" keeps the second amount visible,
    /// and any other choice zeroes and hides it. It is saved from CurrentText and read back through
    /// XSayGLER.
    /// </summary>
    protected XGLERSLE oDCAmtGLER;

    /// <summary>
    /// First amount bound. Saved from Buffer as a number under AMT in slot 2, and reset to 0 by
    /// EnableDisableControls mode 2 or by clearing the GLER choice.
    /// </summary>
    protected XNumberSLE oDCAmount1SLE;

    /// <summary>
    /// Second amount bound, in slot 3 of the AMT value. It is hidden and zeroed whenever the GLER
    /// choice is neither empty nor "R".
    /// </summary>
    protected XNumberSLE oDCAmount2SLE;

    /// <summary>
    /// "to" label between the two amounts. It is shown and hidden together with the second amount
    /// field.
    /// </summary>
    protected XFixedText10 oDCAmttoFx;

    protected XGroupBox oDCAmountGB;

    /// <summary>
    /// First of three event rows, laid out like the code rows. Their values go under EVNC, EVNS and
    /// EVNX, with three slots each.
    /// </summary>
    protected XDonorSLE oDCEvent1SLE;

    protected XDescControl oDCEvent1DSLE;

    protected XCheckBox oDCEventSkip1CBX;

    protected XCheckBox oDCEventExclude1CBX;

    protected XDonorSLE oDCEvent2SLE;

    protected XDescControl oDCEvent2DSLE;

    protected XCheckBox oDCEventSkip2CBX;

    protected XCheckBox oDCEventExclude2CBX;

    protected XDonorSLE oDCEvent3SLE;

    protected XDescControl oDCEvent3DSLE;

    protected XCheckBox oDCEventSkip3CBX;

    protected XCheckBox oDCEventExclude3CBX;

    protected XFixedText10 oDCEventSkipFx;

    protected XFixedText10 oDCEventExcludeFx;

    protected XGroupBox oDCEventGB;

    /// <summary>
    /// "from" date. On focus loss it is capped at a nonempty "to" date, and a lone "from" date is
    /// copied into the "to" date by XValidFields.
    /// </summary>
    protected XDateSLE oDCDate1SLE;

    /// <summary>
    /// "to" date. On focus loss it is raised to a nonempty "from" date. Whether both dates are
    /// empty decides if the TabExp2 period section is enabled.
    /// </summary>
    protected XDateSLE oDCDate2SLE;

    /// <summary>
    /// Skip box for the date range. It is not linked to any entry field in PostInit, so only
    /// EnableDisableControls turns it back on after PostInit disables it.
    /// </summary>
    protected XCheckBox10 oDCDateSkipCBX;

    protected XCheckBox10 oDCDateExcludeCBX;

    protected XFixedText10 oDCFromFx;

    protected XFixedText10 oDCDateToFx;

    protected XGroupBox oDCDatesGB;

    /// <summary>
    /// First of three PGYR rows, laid out like the code rows and saved under PGYR, PGYS and PGYX.
    /// </summary>
    protected XPGYRSLE oDCPGYR1SLE;

    protected XDescControl oDCPGYR1DSLE;

    protected XCheckBox oDCPgSkip1CBX;

    protected XCheckBox oDCPgExclude1CBX;

    protected XPGYRSLE oDCPGYR2SLE;

    protected XDescControl oDCPGYR2DSLE;

    protected XCheckBox oDCPgSkip2CBX;

    protected XCheckBox oDCPgExclude2CBX;

    protected XPGYRSLE oDCPGYR3SLE;

    protected XDescControl oDCPGYR3DSLE;

    protected XCheckBox oDCPgSkip3CBX;

    protected XCheckBox oDCPgExclude3CBX;

    protected XGroupBox oDCElectionGB;

    protected XFixedText10 oDCPgExclFx;

    protected XFixedText10 oDCPgSkipFx;

    /// <summary>
    /// First of three category rows. Their values are saved under CAT, CATS and CATX.
    /// </summary>
    protected XCategorySLE oDCCat1SLE;

    protected XDescControl oDCCat1DSLE;

    protected XCheckBox oDCCatSkip1CBX;

    protected XCheckBox oDCCatExclude1CBX;

    protected XCategorySLE oDCCat2SLE;

    protected XDescControl oDCCat2DSLE;

    protected XCheckBox oDCCatSkip2CBX;

    protected XCheckBox oDCCatExclude2CBX;

    protected XCategorySLE oDCCat3SLE;

    protected XDescControl oDCCat3DSLE;

    protected XCheckBox oDCCatSkip3CBX;

    protected XCheckBox oDCCatExclude3CBX;

    protected XGroupBox oDCCategoryGB;

    protected XFixedText10 oDCCatSkipFx;

    protected XFixedText10 oDCCatExclFx;

    /// <summary>
    /// First of three ACode rows, laid out like the other rows and saved under ACOD, ACOS and ACOX.
    /// XValidFields tests them together with the amount rule choice.
    /// </summary>
    protected XGLAcctSLE oDCACode1SLE;

    protected XCheckBox oDCASkip1CBX;

    protected XDescControl oDCACode1DSLE;

    protected XCheckBox oDCAExclude1CBX;

    protected XGLAcctSLE oDCACode2SLE;

    protected XDescControl oDCACode2DSLE;

    protected XCheckBox oDCASkip2CBX;

    protected XCheckBox oDCAExclude2CBX;

    protected XGLAcctSLE oDCACode3SLE;

    protected XDescControl oDCACode3DSLE;

    protected XCheckBox oDCASkip3CBX;

    protected XCheckBox oDCAExclude3CBX;

    protected XFixedText10 oDCASkipFx;

    protected XFixedText10 oDCAExcludeFx;

    protected XGroupBox oDCAcctGB;

    /// <summary>
    /// Static, so every TabExp1 in the process reads and writes the same count. It is internal, so
    /// other types in the assembly can read the last computed value. It is written only in
    /// EditChange, and it stays 0 until the first code edit is counted.
    /// </summary>
    internal static ushort FilledCodeCount;

    /// <summary>
    /// Splits cFieldStr into lines with XSearchLn2Arr and applies each known tag to its control
    /// group, then returns NIL. A group whose tag is absent keeps whatever values the controls
    /// already hold, so callers that need a blank tab should clear it first, for example through
    /// EnableDisableControls mode 2.
    /// </summary>
    public virtual _Usual FillParams(string cFieldStr)
    {
        // Both locals are overwritten on every loop pass, so these initial values are never read
        // for a real line.
        string cParm = "";
        string cData = "";
        // Each parameter line holds a four-character tag at positions 2 to 5 and a value from
        // position 7 on, with trailing blanks trimmed. For example, " CODE,A1,B2" gives tag "CODE"
        // and value "A1,B2". Unknown tags are ignored, and a tag that appears twice is applied
        // twice, so the later line wins.
        _Array aArrayFields = (_Array)XSearchLn2Arr(new _Usual[] { cFieldStr });
        // ALen gives the element count. The loop below counts from 1, so each access subtracts 1
        // to reach the zero-based index of the _Array.
        uint nFields = XSharp.RT.Functions.ALen(aArrayFields);
        // With no lines, nFields is 0 and the loop body never runs, so every control keeps its
        // current state.
        for (uint i = 1; i <= nFields; i += 1)
        {
            cData = XSharp.Core.Functions.SubStr3((string)aArrayFields[(int)i - 1], 2, 4);
            // SubStr2 takes everything from position 7 to the end. Position 6, between the tag and
            // the value, is skipped and never checked.
            cParm = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2((string)aArrayFields[(int)i - 1], 7));
            // The branches are tested in order and only one runs per line. A line whose tag
            // matches none of them falls through without effect.
            if (XSharp.RT.Functions.__StringEquals(cData, "MATC"))
            {
                // Only an exact "Y" value checks match-all. Any other value, including an empty
                // one, unchecks it, even when fewer than two codes are filled and EditChange would
                // hide the box.
                oDCMatchAllCBX.Checked = XSharp.RT.Functions.__StringEquals(cParm, "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "CODE"))
            {
                // The value is split on commas into positional slots, and slot n fills row n. The
                // array is indexed directly, so the saved value must carry at least as many slots
                // as this group has rows: six for codes, three for the others.
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // Setting Buffer directly fills the field without a keystroke. Whether the field
                // class then refreshes the description or the skip and exclude boxes depends on
                // that class.
                oDCCode1SLE.Buffer = aArr[1 - 1];
                oDCCode2SLE.Buffer = aArr[2 - 1];
                oDCCode3SLE.Buffer = aArr[3 - 1];
                oDCCode4SLE.Buffer = aArr[4 - 1];
                oDCCode5SLE.Buffer = aArr[5 - 1];
                oDCCode6SLE.Buffer = aArr[6 - 1];
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "CODS"))
            {
                // Each flag group is split the same way as its value group, so slot n of CODS and
                // CODX belongs to the code in slot n of CODE.
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // Flags are stored as "Y" per row. Any other value, including an empty slot,
                // leaves the box unchecked.
                oDCSkip1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCSkip2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCSkip3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
                oDCSkip4CBX.Checked = _Usual.__InexactEquals(aArr[4 - 1], "Y");
                oDCSkip5CBX.Checked = _Usual.__InexactEquals(aArr[5 - 1], "Y");
                oDCSkip6CBX.Checked = _Usual.__InexactEquals(aArr[6 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "CODX"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // A line can check both the skip and the exclude box of a row. ButtonClick keeps
                // them apart only on user clicks, so loading does not enforce the pairing.
                oDCExclude1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCExclude2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCExclude3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
                oDCExclude4CBX.Checked = _Usual.__InexactEquals(aArr[4 - 1], "Y");
                oDCExclude5CBX.Checked = _Usual.__InexactEquals(aArr[5 - 1], "Y");
                oDCExclude6CBX.Checked = _Usual.__InexactEquals(aArr[6 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "AMT"))
            {
                // AMT is the only group with mixed slot types: a text choice followed by two
                // numbers, matching the layout SaveGLER is given in SaveParams.
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // The slots hold the GLER choice, then the first and second amounts. XSayGLER
                // turns the stored choice back into its display form, and Val reads the amounts as
                // numbers.
                oDCAmtGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aArr[1 - 1]);
                // Val turns the text slot into a number, so an amount that was saved as "12.50"
                // comes back as the numeric 12.5 in the buffer.
                oDCAmount1SLE.Buffer = XSharp.RT.Functions.Val((string)aArr[2 - 1]);
                oDCAmount2SLE.Buffer = XSharp.RT.Functions.Val((string)aArr[3 - 1]);
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "EVNC"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // Event values are assigned as raw slot values. The field class decides how they
                // are displayed or looked up.
                oDCEvent1SLE.Buffer = aArr[1 - 1];
                oDCEvent2SLE.Buffer = aArr[2 - 1];
                oDCEvent3SLE.Buffer = aArr[3 - 1];
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "EVNS"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCEventSkip1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCEventSkip2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCEventSkip3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "EVNX"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCEventExclude1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCEventExclude2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCEventExclude3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "ACOD"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // The ACode values come in positional slots. Only the first three slots are read,
                // so any extra slots in the saved value are ignored.
                oDCACode1SLE.Buffer = aArr[1 - 1];
                oDCACode2SLE.Buffer = aArr[2 - 1];
                oDCACode3SLE.Buffer = aArr[3 - 1];
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "ACOS"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCASkip1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCASkip2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCASkip3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "ACOX"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCAExclude1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCAExclude2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCAExclude3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "DATE"))
            {
                // DATE packs four slots into one line: the two dates, then the skip flag, then the
                // exclude flag. This matches the argument order SaveDates receives.
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // The dates are stored in SToD form, followed by the skip and exclude flags. An
                // empty date string gives an empty date.
                oDCDate1SLE.Buffer = XSharp.RT.Functions.SToD((string)aArr[1 - 1]);
                oDCDate2SLE.Buffer = XSharp.RT.Functions.SToD((string)aArr[2 - 1]);
                // The date flags are read from slots 3 and 4, not from a separate tag as the row
                // groups do.
                oDCDateSkipCBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
                oDCDateExcludeCBX.Checked = _Usual.__InexactEquals(aArr[4 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "PGYR"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                // PGYR values fill the three entry fields in slot order, as the code and event
                // values do.
                oDCPGYR1SLE.Buffer = aArr[1 - 1];
                oDCPGYR2SLE.Buffer = aArr[2 - 1];
                oDCPGYR3SLE.Buffer = aArr[3 - 1];
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "PGYS"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCPgSkip1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCPgSkip2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCPgSkip3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "PGYX"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCPgExclude1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCPgExclude2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCPgExclude3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "CAT "))
            {
                // The category tag is matched with a trailing blank because the tag slice is
                // always four characters long.
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCCat1SLE.Buffer = aArr[1 - 1];
                oDCCat2SLE.Buffer = aArr[2 - 1];
                oDCCat3SLE.Buffer = aArr[3 - 1];
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "CATS"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCCatSkip1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCCatSkip2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCCatSkip3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cData, "CATX"))
            {
                _Array aArr = ZipCodes.Functions.XComma2Array(cParm, false, 0);
                oDCCatExclude1CBX.Checked = _Usual.__InexactEquals(aArr[1 - 1], "Y");
                oDCCatExclude2CBX.Checked = _Usual.__InexactEquals(aArr[2 - 1], "Y");
                oDCCatExclude3CBX.Checked = _Usual.__InexactEquals(aArr[3 - 1], "Y");
            }
        }
        // NIL is returned whatever the input, so the caller cannot tell from the result whether
        // any tag was recognised.
        return _Usual._NIL;
    }
    /// <summary>
    /// Builds the parameter string by appending one tagged line per group. Each Save* helper gets
    /// the accumulated string by reference in its last slot and writes the extended string back
    /// there. That slot is read out before the next group, so a group's slot index must match the
    /// helper's layout: index 2 for SaveVars, 4 for SaveGLER and 5 for SaveDates.
    /// </summary>
    public virtual _Usual SaveParams(params _Usual[] x)
    {
        string cRetStr;
        // Space(0) gives an empty string, the starting value threaded through every Save helper
        // call below.
        cRetStr = XSharp.Core.Functions.Space(0);
        // Tags written here must match the tags FillParams recognises. Group order is not
        // significant when reading back, because FillParams dispatches on the tag.
        _Usual[] aMatch = new _Usual[] { "MATC", new _Array(new _Usual[] { oDCMatchAllCBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aMatch);
        // The helper writes the grown string back into slot 2. Reading it out here carries it into
        // the next group's array. Skipping this read would drop everything written so far.
        cRetStr = (string)aMatch[2];
        // Code values are taken from CurrentText, so what the user sees is what gets saved, even
        // if the buffer has not been updated yet.
        _Usual[] aCode = new _Usual[] { "CODE", new _Array(new _Usual[] { oDCCode1SLE.CurrentText, oDCCode2SLE.CurrentText, oDCCode3SLE.CurrentText, oDCCode4SLE.CurrentText, oDCCode5SLE.CurrentText, oDCCode6SLE.CurrentText }), ((_Usual)(cRetStr)) };
        this.SaveVars(aCode);
        cRetStr = (string)aCode[2];
        // The skip flags go in as booleans. FillParams later checks a row only when its slot reads
        // "Y", so SaveVars has to write checked boxes in that form for the round trip to hold.
        _Usual[] aCodeSkip = new _Usual[] { "CODS", new _Array(new _Usual[] { oDCSkip1CBX.Checked, oDCSkip2CBX.Checked, oDCSkip3CBX.Checked, oDCSkip4CBX.Checked, oDCSkip5CBX.Checked, oDCSkip6CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aCodeSkip);
        cRetStr = (string)aCodeSkip[2];
        _Usual[] aCodeExcl = new _Usual[] { "CODX", new _Array(new _Usual[] { oDCExclude1CBX.Checked, oDCExclude2CBX.Checked, oDCExclude3CBX.Checked, oDCExclude4CBX.Checked, oDCExclude5CBX.Checked, oDCExclude6CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aCodeExcl);
        cRetStr = (string)aCodeExcl[2];
        _Usual[] aEvent = new _Usual[] { "EVNC", new _Array(new _Usual[] { oDCEvent1SLE.CurrentText, oDCEvent2SLE.CurrentText, oDCEvent3SLE.CurrentText }), ((_Usual)(cRetStr)) };
        this.SaveVars(aEvent);
        cRetStr = (string)aEvent[2];
        _Usual[] aEventSkip = new _Usual[] { "EVNS", new _Array(new _Usual[] { oDCEventSkip1CBX.Checked, oDCEventSkip2CBX.Checked, oDCEventSkip3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aEventSkip);
        cRetStr = (string)aEventSkip[2];
        _Usual[] aEventExcl = new _Usual[] { "EVNX", new _Array(new _Usual[] { oDCEventExclude1CBX.Checked, oDCEventExclude2CBX.Checked, oDCEventExclude3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aEventExcl);
        cRetStr = (string)aEventExcl[2];
        // Amounts are saved from Buffer, the numeric value, while code fields use CurrentText, the
        // visible text.
        _Usual[] aAmount = new _Usual[] { "AMT", oDCAmtGLER.CurrentText, oDCAmount1SLE.Buffer, oDCAmount2SLE.Buffer, ((_Usual)(cRetStr)) };
        this.SaveGLER(aAmount);
        // Index 4 matches the five-slot layout above. Adding a slot to aAmount would move the
        // string and require changing this index too.
        cRetStr = (string)aAmount[4];
        _Usual[] aACode = new _Usual[] { "ACOD", new _Array(new _Usual[] { oDCACode1SLE.CurrentText, oDCACode2SLE.CurrentText, oDCACode3SLE.CurrentText }), ((_Usual)(cRetStr)) };
        this.SaveVars(aACode);
        cRetStr = (string)aACode[2];
        _Usual[] aACodeSkip = new _Usual[] { "ACOS", new _Array(new _Usual[] { oDCASkip1CBX.Checked, oDCASkip2CBX.Checked, oDCASkip3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aACodeSkip);
        cRetStr = (string)aACodeSkip[2];
        _Usual[] aACodeExcl = new _Usual[] { "ACOX", new _Array(new _Usual[] { oDCAExclude1CBX.Checked, oDCAExclude2CBX.Checked, oDCAExclude3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aACodeExcl);
        cRetStr = (string)aACodeExcl[2];
        // The dates are passed as Buffer values, not text. FillParams reads them back with SToD,
        // so SaveDates is expected to write them in that string form.
        _Usual[] aDate = new _Usual[] { "DATE", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCDateSkipCBX.Checked, oDCDateExcludeCBX.Checked, ((_Usual)(cRetStr)) };
        this.SaveDates(aDate);
        // The string sits at index 5 because the date array has four value slots ahead of it.
        cRetStr = (string)aDate[5];
        _Usual[] aPgyr = new _Usual[] { "PGYR", new _Array(new _Usual[] { oDCPGYR1SLE.CurrentText, oDCPGYR2SLE.CurrentText, oDCPGYR3SLE.CurrentText }), ((_Usual)(cRetStr)) };
        this.SaveVars(aPgyr);
        cRetStr = (string)aPgyr[2];
        _Usual[] aPgyrSkip = new _Usual[] { "PGYS", new _Array(new _Usual[] { oDCPgSkip1CBX.Checked, oDCPgSkip2CBX.Checked, oDCPgSkip3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aPgyrSkip);
        cRetStr = (string)aPgyrSkip[2];
        _Usual[] aPgyrExcl = new _Usual[] { "PGYX", new _Array(new _Usual[] { oDCPgExclude1CBX.Checked, oDCPgExclude2CBX.Checked, oDCPgExclude3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aPgyrExcl);
        cRetStr = (string)aPgyrExcl[2];
        // The tag here is "CAT". FillParams compares the four-character slice against "CAT " with
        // a trailing blank.
        _Usual[] aCat = new _Usual[] { "CAT", new _Array(new _Usual[] { oDCCat1SLE.CurrentText, oDCCat2SLE.CurrentText, oDCCat3SLE.CurrentText }), ((_Usual)(cRetStr)) };
        this.SaveVars(aCat);
        cRetStr = (string)aCat[2];
        _Usual[] aCatSkip = new _Usual[] { "CATS", new _Array(new _Usual[] { oDCCatSkip1CBX.Checked, oDCCatSkip2CBX.Checked, oDCCatSkip3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aCatSkip);
        cRetStr = (string)aCatSkip[2];
        _Usual[] aCatExcl = new _Usual[] { "CATX", new _Array(new _Usual[] { oDCCatExclude1CBX.Checked, oDCCatExclude2CBX.Checked, oDCCatExclude3CBX.Checked }), ((_Usual)(cRetStr)) };
        this.SaveVars(aCatExcl);
        cRetStr = (string)aCatExcl[2];
        // The finished string holds one line per group, in the order the groups are written above.
        return cRetStr;
    }
    /// <summary>
    /// Runs after each button or checkbox click on the tab. It finds the clicked control, lets the
    /// base class handle the click first, and then unchecks the partner box of a skip/exclude pair
    /// when the clicked box ends up checked.
    /// </summary>
    public override _Usual ButtonClick(params _Usual[] x)
    {
        // The event comes in as the first variadic argument. A missing argument gives NIL, and the
        // control lookup then yields no control.
        var oControlEvent = x == null || x.Length < 1 ? _Usual._NIL : x[0];
        // Control is read late bound from the event object, so any event type exposing Control
        // works here.
        var oTemp = XSharp.RT.Functions.IsNil(oControlEvent) ? default(_Usual) : XSharp.RT.Functions.IVarGet(_Usual.ToObject(oControlEvent), "Control");
        // The cast lets NameSym below be read directly instead of through IVarGet.
        var oControl = (VO.Control)_Usual.ToObject(oTemp);
        // The base handler gets the original event, not the extracted control.
        base.ButtonClick(oControlEvent);
        // The base handler runs first. When edits are being suppressed, the skip/exclude linking
        // below is not applied.
        if (SkipEdit)
        {
            return _Usual._NIL;
        }
        // Skip and exclude on the same row are mutually exclusive. Checking one clears its
        // partner, and unchecking changes nothing. The event group only has exclude-to-skip
        // handling here, so checking an event skip box leaves its exclude box as it was.
        if (oControl.NameSym == FormFieldSymbols._skip1cbx)
        {
            // The clicked box's state is read after the click, so "checked" means the user just
            // turned it on. For example, with Exclude1 checked and Skip1 then clicked on, Exclude1
            // is cleared and Skip1 stays checked.
            if (_Usual.__InexactEquals(oDCSkip1CBX.Checked, true)) { oDCExclude1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._skip2cbx)
        {
            if (_Usual.__InexactEquals(oDCSkip2CBX.Checked, true)) { oDCExclude2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._skip3cbx)
        {
            if (_Usual.__InexactEquals(oDCSkip3CBX.Checked, true)) { oDCExclude3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._skip4cbx)
        {
            if (_Usual.__InexactEquals(oDCSkip4CBX.Checked, true)) { oDCExclude4CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._skip5cbx)
        {
            if (_Usual.__InexactEquals(oDCSkip5CBX.Checked, true)) { oDCExclude5CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._skip6cbx)
        {
            if (_Usual.__InexactEquals(oDCSkip6CBX.Checked, true)) { oDCExclude6CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._exclude1cbx)
        {
            // Mirror of the skip rule. Turning Exclude1 on clears Skip1, so at most one box of the
            // row stays checked after any click.
            if (_Usual.__InexactEquals(oDCExclude1CBX.Checked, true)) { oDCSkip1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._exclude2cbx)
        {
            if (_Usual.__InexactEquals(oDCExclude2CBX.Checked, true)) { oDCSkip2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._exclude3cbx)
        {
            if (_Usual.__InexactEquals(oDCExclude3CBX.Checked, true)) { oDCSkip3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._exclude4cbx)
        {
            if (_Usual.__InexactEquals(oDCExclude4CBX.Checked, true)) { oDCSkip4CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._exclude5cbx)
        {
            if (_Usual.__InexactEquals(oDCExclude5CBX.Checked, true)) { oDCSkip5CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._exclude6cbx)
        {
            if (_Usual.__InexactEquals(oDCExclude6CBX.Checked, true)) { oDCSkip6CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._eventexclude1cbx)
        {
            // Turning an event exclude box on clears its skip box. This is the only direction
            // handled for events.
            if (_Usual.__InexactEquals(oDCEventExclude1CBX.Checked, true)) { oDCEventSkip1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._eventexclude2cbx)
        {
            if (_Usual.__InexactEquals(oDCEventExclude2CBX.Checked, true)) { oDCEventSkip2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._eventexclude3cbx)
        {
            if (_Usual.__InexactEquals(oDCEventExclude3CBX.Checked, true)) { oDCEventSkip3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._askip1cbx)
        {
            // ACode rows follow the code-row rule in both directions.
            if (_Usual.__InexactEquals(oDCASkip1CBX.Checked, true)) { oDCAExclude1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._askip2cbx)
        {
            if (_Usual.__InexactEquals(oDCASkip2CBX.Checked, true)) { oDCAExclude2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._askip3cbx)
        {
            if (_Usual.__InexactEquals(oDCASkip3CBX.Checked, true)) { oDCAExclude3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._aexclude1cbx)
        {
            if (_Usual.__InexactEquals(oDCAExclude1CBX.Checked, true)) { oDCASkip1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._aexclude2cbx)
        {
            if (_Usual.__InexactEquals(oDCAExclude2CBX.Checked, true)) { oDCASkip2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._aexclude3cbx)
        {
            if (_Usual.__InexactEquals(oDCAExclude3CBX.Checked, true)) { oDCASkip3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._pgskip1cbx)
        {
            // PGYR rows use the same paired rule, keyed by the pgskip and pgexclude symbols.
            if (_Usual.__InexactEquals(oDCPgSkip1CBX.Checked, true)) { oDCPgExclude1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._pgskip2cbx)
        {
            if (_Usual.__InexactEquals(oDCPgSkip2CBX.Checked, true)) { oDCPgExclude2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._pgskip3cbx)
        {
            if (_Usual.__InexactEquals(oDCPgSkip3CBX.Checked, true)) { oDCPgExclude3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._pgexclude1cbx)
        {
            if (_Usual.__InexactEquals(oDCPgExclude1CBX.Checked, true)) { oDCPgSkip1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._pgexclude2cbx)
        {
            if (_Usual.__InexactEquals(oDCPgExclude2CBX.Checked, true)) { oDCPgSkip2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._pgexclude3cbx)
        {
            if (_Usual.__InexactEquals(oDCPgExclude3CBX.Checked, true)) { oDCPgSkip3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._catskip1cbx)
        {
            // Category rows use the same paired rule, keyed by the catskip and catexclude symbols.
            if (_Usual.__InexactEquals(oDCCatSkip1CBX.Checked, true)) { oDCCatExclude1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._catskip2cbx)
        {
            if (_Usual.__InexactEquals(oDCCatSkip2CBX.Checked, true)) { oDCCatExclude2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._catskip3cbx)
        {
            if (_Usual.__InexactEquals(oDCCatSkip3CBX.Checked, true)) { oDCCatExclude3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._catexclude1cbx)
        {
            if (_Usual.__InexactEquals(oDCCatExclude1CBX.Checked, true)) { oDCCatSkip1CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._catexclude2cbx)
        {
            if (_Usual.__InexactEquals(oDCCatExclude2CBX.Checked, true)) { oDCCatSkip2CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._catexclude3cbx)
        {
            if (_Usual.__InexactEquals(oDCCatExclude3CBX.Checked, true)) { oDCCatSkip3CBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._dateexcludecbx)
        {
            // The date pair is handled in both directions, exclude first and then skip. The chain
            // is exclusive, so the order of the two branches does not matter.
            if (_Usual.__InexactEquals(oDCDateExcludeCBX.Checked, true)) { oDCDateSkipCBX.Checked = false; }
        }
        else if (oControl.NameSym == FormFieldSymbols._dateskipcbx)
        {
            if (_Usual.__InexactEquals(oDCDateSkipCBX.Checked, true)) { oDCDateExcludeCBX.Checked = false; }
        }
        // Clicks on controls that match no branch, such as match-all, only get the base handling.
        return _Usual._NIL;
    }
    /// <summary>
    /// Handles every text change on the tab. Only changes to a code entry or code description field
    /// recount FilledCodeCount and set the match-all visibility.
    /// </summary>
    public override _Usual EditChange(params _Usual[] x)
    {
        var oControlEvent = x == null || x.Length < 1 ? _Usual._NIL : x[0];
        // Unlike ButtonClick, the control is kept as a plain object and its NameSym is read late
        // bound through IVarGet in the test below.
        object oMe = XSharp.RT.Functions.IsNil(oControlEvent) ? null : _Usual.ToObject(XSharp.RT.Functions.IVarGet(_Usual.ToObject(oControlEvent), "Control"));
        // The base handler runs before the lSkipEdit check, so it also sees changes that this
        // method then ignores.
        base.EditChange(oControlEvent);
        // This is guarded by lSkipEdit, while ButtonClick uses SkipEdit. Both come from the base
        // class, and programmatic buffer changes are expected to set them so they are not treated
        // as user edits.
        if (lSkipEdit)
        {
            return _Usual._NIL;
        }
        // The count is rebuilt only when a code edit or code description changes. Edits to any
        // other field leave the last count in place.
        if (XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code1sle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code1dsle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code2sle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code2dsle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code3sle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code3dsle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code4sle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code4dsle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code5sle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code5dsle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code6sle || XSharp.RT.Functions.IVarGet(oMe, "NameSym") == FormFieldSymbols._code6dsle)
        {
            // FilledCodeCount is static, so every TabExp1 instance shares it, and the last edit on
            // any instance wins. It counts the nonempty code fields, from 0 to 6.
            FilledCodeCount = (ushort)0;
            // Each test uses CurrentText, the text on screen. For example, text in rows 1 and 4
            // and nothing else gives a count of 2, so match-all is shown.
            if (!XSharp.RT.Functions.Empty(oDCCode1SLE.CurrentText))
            {
                FilledCodeCount = (ushort)(FilledCodeCount + 1);
            }
            if (!XSharp.RT.Functions.Empty(oDCCode2SLE.CurrentText))
            {
                FilledCodeCount = (ushort)(FilledCodeCount + 1);
            }
            if (!XSharp.RT.Functions.Empty(oDCCode3SLE.CurrentText))
            {
                FilledCodeCount = (ushort)(FilledCodeCount + 1);
            }
            if (!XSharp.RT.Functions.Empty(oDCCode4SLE.CurrentText))
            {
                FilledCodeCount = (ushort)(FilledCodeCount + 1);
            }
            if (!XSharp.RT.Functions.Empty(oDCCode5SLE.CurrentText))
            {
                FilledCodeCount = (ushort)(FilledCodeCount + 1);
            }
            if (!XSharp.RT.Functions.Empty(oDCCode6SLE.CurrentText))
            {
                FilledCodeCount = (ushort)(FilledCodeCount + 1);
            }
            // Match-all makes sense only with two or more codes. With one code or none, the box is
            // unchecked before it is hidden, so a hidden box cannot still narrow the search.
            if (FilledCodeCount > 1)
            {
                // Showing the box does not change its check state, so a choice made earlier is
                // kept when a second code is typed.
                oDCMatchAllCBX.Show();
            }
            else
            {
                oDCMatchAllCBX.Checked = false;
                oDCMatchAllCBX.Hide();
            }
        }
        // NIL is returned on every path, including the early return for suppressed edits.
        return _Usual._NIL;
    }
    /// <summary>
    /// Handles focus changes on the tab. After the base handling, and only when a field loses
    /// focus, it applies the amount rule and the date range rules and syncs the TabExp2 period
    /// section.
    /// </summary>
    public override _Usual EditFocusChange(params _Usual[] x)
    {
        var oEditFocusChangeEvent = x == null || x.Length < 1 ? _Usual._NIL : x[0];
        // As in ButtonClick, the control is read from the event's Control property and cast below
        // so NameSym can be compared directly.
        var oTemp = XSharp.RT.Functions.IsNil(oEditFocusChangeEvent) ? default(_Usual) : XSharp.RT.Functions.IVarGet(_Usual.ToObject(oEditFocusChangeEvent), "Control");
        var oControl = (VO.Control)_Usual.ToObject(oTemp);
        // GotFocus is read from the same event object after the base call, so the base handler
        // cannot change which branch runs here.
        base.EditFocusChange(oEditFocusChangeEvent);
        // Only focus loss is handled, so auto-corrections run once the user leaves a field, not on
        // every keystroke.
        if (!(bool)XSharp.RT.Functions.IVarGet(_Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            // The second amount and its "to" label are shown only when the GLER choice is empty or
            // "R". Any other choice uses a single value, so the second amount is zeroed and
            // hidden. An empty choice also resets both amounts to 0.
            if (oControl.NameSym == FormFieldSymbols._amtgler)
            {
                // Empty choice means no amount rule, so both bounds are cleared. The second field
                // is still shown so it is visible once a choice is made.
                if (XSharp.RT.Functions.Empty(oDCAmtGLER.Buffer))
                {
                    oDCAmount1SLE.Buffer = 0;
                    oDCAmount2SLE.Buffer = 0;
                    oDCAmttoFx.Show();
                    oDCAmount2SLE.Show();
                }
                else if (_Usual.__InexactEquals(oDCAmtGLER.Buffer, "R"))
                {
                    // For "R" both bounds stay as entered. Only their visibility is restored.
                    oDCAmttoFx.Show();
                    oDCAmount2SLE.Show();
                }
                else
                {
                    // The second amount is zeroed before it is hidden, so SaveParams, which reads
                    // Buffer, does not save a stale upper bound.
                    oDCAmount2SLE.Buffer = 0;
                    oDCAmttoFx.Hide();
                    oDCAmount2SLE.Hide();
                }

            }
            else
            {
                // Only the two date fields reach the range rules and the TabExp2 sync. Losing
                // focus in any other field does nothing more here.
                if (oControl.NameSym == FormFieldSymbols._date1sle || oControl.NameSym == FormFieldSymbols._date2sle)
                {
                    // Moving the "to" date before a nonempty "from" date pulls it up to the "from"
                    // date, so the range never runs backwards. An empty "from" date leaves the
                    // "to" date as entered.
                    if (oControl.NameSym == FormFieldSymbols._date2sle && oDCDate2SLE.Buffer < oDCDate1SLE.Buffer && !XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
                    {
                        // For example, with "from" set to 10 March and "to" typed as 1 March,
                        // leaving the "to" field sets it to 10 March.
                        oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
                    }
                    // This is the mirror rule for the "from" date: it is capped at a nonempty "to"
                    // date. Both checks key on the control losing focus, so only the date just
                    // edited is moved.
                    if (oControl.NameSym == FormFieldSymbols._date1sle && oDCDate1SLE.Buffer > oDCDate2SLE.Buffer && !XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
                    {
                        // The assignment copies the "to" value, so afterwards both dates are equal
                        // rather than the "from" date keeping what was typed.
                        oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
                    }
                    // With no dates on this tab, the period section on the TabExp2 tab is cleared
                    // and disabled, because that section totals disbursements between these dates.
                    // The parent window must expose TabExp2 with PeriodGB, Period1SLE, Period2SLE
                    // and PeriodGLER, or these late-bound calls fail at run time.
                    if (XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer) && XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
                    {
                        // The controls are looked up by name through the parent window. Renaming
                        // any of them on TabExp2 breaks this tab without a compile error.
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "PeriodGB"), "Disable");
                        // The period bounds are zeroed as numbers and the choice is blanked, so no
                        // period rule stays active while the section is disabled.
                        XSharp.RT.Functions.IVarPut(_Usual.ToObject(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "Period1SLE")), "Buffer", 0);
                        XSharp.RT.Functions.IVarPut(_Usual.ToObject(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "Period2SLE")), "Buffer", 0);
                        XSharp.RT.Functions.IVarPut(_Usual.ToObject(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "PeriodGLER")), "Buffer", XSharp.Core.Functions.Space(0));
                        // The fields are disabled after their values are cleared, matching the
                        // order used for the group box above.
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "Period1SLE"), "Disable");
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "Period2SLE"), "Disable");
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "PeriodGLER"), "Disable");
                        // With no dates, the tooltip points the user to where the dates are
                        // entered instead of naming a range.
                        XSharp.RT.Functions.IVarPut(_Usual.ToObject(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "PeriodGB")), "ToolTipText", "In this section you can limit your search by the total disbursements between a certain span of dates (entered in the Receipts 1 section).");
                    }
                    else
                    {
                        // Once either date is set, the group box and its three fields are enabled
                        // again. Their values are not restored, so a cleared period stays cleared.
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "PeriodGB"), "Enable");
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "Period1SLE"), "Enable");
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "Period2SLE"), "Enable");
                        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "PeriodGLER"), "Enable");
                        // The tooltip names the active range so the user can see which dates the
                        // period totals cover. DToC renders an empty date if only one end is
                        // filled.
                        XSharp.RT.Functions.IVarPut(_Usual.ToObject(XSharp.RT.Functions.IVarGet(_Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp2")), "PeriodGB")), "ToolTipText", "In this section you can limit your search by the total disbursements between " + XSharp.RT.Functions.DToC((XSharp.__Date)oDCDate1SLE.Buffer) + " and " + XSharp.RT.Functions.DToC((XSharp.__Date)oDCDate2SLE.Buffer) + ".");
                    }
                }
            }
        }
        // NIL is returned whether or not any rule applied.
        return _Usual._NIL;
    }
    /// <summary>
    /// The mode comes in as the first variadic argument. With none, nParact is NIL, which equals
    /// neither 0 nor 2, so the call enables the entry fields.
    /// </summary>
    public virtual _Usual EnableDisableControls(params _Usual[] x)
    {
        var nParact = x != null && x.Length >= 1 ? x[0] : _Usual._NIL;
        // Mode 2 clears every criterion and description and then disables, like mode 0. Mode 0
        // disables without clearing. Any other value enables the entry fields.
        if (_Usual.__InexactEquals(nParact, 2))
        {
            // Clearing starts with the six code entries and then their descriptions. Clearing the
            // entries alone would leave old description text showing.
            oDCCode1SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode2SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode3SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode4SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode5SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode6SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode1DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode2DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode3DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode4DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode5DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode6DSLE.Buffer = XSharp.Core.Functions.Space(0);
            // Match-all is cleared here directly. Setting code buffers does not by itself run the
            // user-edit count in EditChange.
            oDCMatchAllCBX.Checked = false;
            oDCSkip1CBX.Checked = false;
            oDCSkip2CBX.Checked = false;
            oDCSkip3CBX.Checked = false;
            oDCSkip4CBX.Checked = false;
            oDCSkip5CBX.Checked = false;
            oDCSkip6CBX.Checked = false;
            oDCExclude1CBX.Checked = false;
            oDCExclude2CBX.Checked = false;
            oDCExclude3CBX.Checked = false;
            oDCExclude4CBX.Checked = false;
            oDCExclude5CBX.Checked = false;
            oDCExclude6CBX.Checked = false;
            // The amount choice is blanked and both amounts zeroed, but the second amount's
            // visibility is left as it was.
            oDCAmtGLER.Buffer = XSharp.Core.Functions.Space(0);
            oDCAmount1SLE.Buffer = 0;
            oDCAmount2SLE.Buffer = 0;
            oDCACode1SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCACode2SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCACode3SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCACode1DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCACode2DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCACode3DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCASkip1CBX.Checked = false;
            oDCASkip2CBX.Checked = false;
            oDCASkip3CBX.Checked = false;
            oDCAExclude1CBX.Checked = false;
            oDCAExclude2CBX.Checked = false;
            oDCAExclude3CBX.Checked = false;

            // Event, PGYR and category rows are cleared in the same pattern: entries,
            // descriptions, then both rows of boxes.
            oDCEvent1SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCEvent2SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCEvent3SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCEvent1DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCEvent2DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCEvent3DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCEventSkip1CBX.Checked = false;
            oDCEventSkip2CBX.Checked = false;
            oDCEventSkip3CBX.Checked = false;
            oDCEventExclude1CBX.Checked = false;
            oDCEventExclude2CBX.Checked = false;
            oDCEventExclude3CBX.Checked = false;
            oDCPGYR1SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCPGYR2SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCPGYR3SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCPGYR1DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCPGYR2DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCPGYR3DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCPgSkip1CBX.Checked = false;
            oDCPgSkip2CBX.Checked = false;
            oDCPgSkip3CBX.Checked = false;
            oDCPgExclude1CBX.Checked = false;
            oDCPgExclude2CBX.Checked = false;
            oDCPgExclude3CBX.Checked = false;
            oDCCat1SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCat2SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCat3SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCat1DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCat2DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCat3DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCatSkip1CBX.Checked = false;
            oDCCatSkip2CBX.Checked = false;
            oDCCatSkip3CBX.Checked = false;
            oDCCatExclude1CBX.Checked = false;
            oDCCatExclude2CBX.Checked = false;
            oDCCatExclude3CBX.Checked = false;
            // Blank ten-character dates are parsed so the date fields hold empty date values
            // rather than strings.
            oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCDate2SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCDateSkipCBX.Checked = false;
            oDCDateExcludeCBX.Checked = false;
        }
        // Mode 2 reaches this branch after clearing, so a cleared tab is also left disabled.
        if (_Usual.__InexactEquals(nParact, 0) || _Usual.__InexactEquals(nParact, 2))
        {
            oDCMatchAllCBX.Disable();
            oDCCode1SLE.Disable();
            oDCCode2SLE.Disable();
            oDCCode3SLE.Disable();
            oDCCode4SLE.Disable();
            oDCCode5SLE.Disable();
            oDCCode6SLE.Disable();
            oDCCode1DSLE.Disable();
            oDCCode2DSLE.Disable();
            oDCCode3DSLE.Disable();
            oDCCode4DSLE.Disable();
            oDCCode5DSLE.Disable();
            oDCCode6DSLE.Disable();
            oDCSkip1CBX.Disable();
            oDCSkip2CBX.Disable();
            oDCSkip3CBX.Disable();
            oDCSkip4CBX.Disable();
            oDCSkip5CBX.Disable();
            oDCSkip6CBX.Disable();
            oDCExclude1CBX.Disable();
            oDCExclude2CBX.Disable();
            oDCExclude3CBX.Disable();
            oDCExclude4CBX.Disable();
            oDCExclude5CBX.Disable();
            oDCExclude6CBX.Disable();
            // The amount controls are disabled as a set, so none of the three can be edited while
            // the tab is off.
            oDCAmtGLER.Disable();
            oDCAmount1SLE.Disable();
            oDCAmount2SLE.Disable();

            oDCACode1SLE.Disable();
            oDCACode2SLE.Disable();
            oDCACode3SLE.Disable();
            oDCACode1DSLE.Disable();
            oDCACode2DSLE.Disable();
            oDCACode3DSLE.Disable();
            oDCASkip1CBX.Disable();
            oDCASkip2CBX.Disable();
            oDCASkip3CBX.Disable();
            oDCAExclude1CBX.Disable();
            oDCAExclude2CBX.Disable();
            oDCAExclude3CBX.Disable();

            oDCEvent1SLE.Disable();
            oDCEvent2SLE.Disable();
            oDCEvent3SLE.Disable();
            oDCEvent1DSLE.Disable();
            oDCEvent2DSLE.Disable();
            oDCEvent3DSLE.Disable();
            oDCEventSkip1CBX.Disable();
            oDCEventSkip2CBX.Disable();
            oDCEventSkip3CBX.Disable();
            oDCEventExclude1CBX.Disable();
            oDCEventExclude2CBX.Disable();
            oDCEventExclude3CBX.Disable();
            oDCPGYR1SLE.Disable();
            oDCPGYR2SLE.Disable();
            oDCPGYR3SLE.Disable();
            oDCPGYR1DSLE.Disable();
            oDCPGYR2DSLE.Disable();
            oDCPGYR3DSLE.Disable();
            oDCPgSkip1CBX.Disable();
            oDCPgSkip2CBX.Disable();
            oDCPgSkip3CBX.Disable();
            oDCPgExclude1CBX.Disable();
            oDCPgExclude2CBX.Disable();
            oDCPgExclude3CBX.Disable();
            oDCCat1SLE.Disable();
            oDCCat2SLE.Disable();
            oDCCat3SLE.Disable();
            oDCCat1DSLE.Disable();
            oDCCat2DSLE.Disable();
            oDCCat3DSLE.Disable();
            oDCCatSkip1CBX.Disable();
            oDCCatSkip2CBX.Disable();
            oDCCatSkip3CBX.Disable();
            oDCCatExclude1CBX.Disable();
            oDCCatExclude2CBX.Disable();
            oDCCatExclude3CBX.Disable();
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCDateSkipCBX.Disable();
            oDCDateExcludeCBX.Disable();
        }
        else
        {
            // Skip and exclude boxes are not re-enabled here. They stay disabled from PostInit or
            // earlier calls until the code-field classes, which hold references to them, turn them
            // on.
            oDCMatchAllCBX.Enable();
            // Entry fields and descriptions are enabled for every row group. Match-all is enabled
            // even when EditChange keeps it hidden, so its visibility stays under EditChange.
            oDCCode1SLE.Enable();
            oDCCode2SLE.Enable();
            oDCCode3SLE.Enable();
            oDCCode4SLE.Enable();
            oDCCode5SLE.Enable();
            oDCCode6SLE.Enable();
            oDCCode1DSLE.Enable();
            oDCCode2DSLE.Enable();
            oDCCode3DSLE.Enable();
            oDCCode4DSLE.Enable();
            oDCCode5DSLE.Enable();
            oDCCode6DSLE.Enable();
            // The amount fields are enabled regardless of the GLER choice. EditFocusChange decides
            // only whether the second one is visible.
            oDCAmtGLER.Enable();
            oDCAmount1SLE.Enable();
            oDCAmount2SLE.Enable();

            oDCEvent1SLE.Enable();
            oDCEvent2SLE.Enable();
            oDCEvent3SLE.Enable();
            oDCEvent1DSLE.Enable();
            oDCEvent2DSLE.Enable();
            oDCEvent3DSLE.Enable();
            oDCACode1SLE.Enable();
            oDCACode2SLE.Enable();
            oDCACode3SLE.Enable();
            oDCACode1DSLE.Enable();
            oDCACode2DSLE.Enable();
            oDCACode3DSLE.Enable();
            oDCPGYR1SLE.Enable();
            oDCPGYR2SLE.Enable();
            oDCPGYR3SLE.Enable();
            oDCPGYR1DSLE.Enable();
            oDCPGYR2DSLE.Enable();
            oDCPGYR3DSLE.Enable();
            oDCCat1SLE.Enable();
            oDCCat2SLE.Enable();
            oDCCat3SLE.Enable();
            oDCCat1DSLE.Enable();
            oDCCat2DSLE.Enable();
            oDCCat3DSLE.Enable();
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            // The date skip and exclude boxes are the exception to the rule above. They are
            // enabled here because no entry field holds them and turns them on.
            oDCDateSkipCBX.Enable();
            oDCDateExcludeCBX.Enable();
        }
        // NIL is returned for every mode.
        return _Usual._NIL;
    }
    /// <summary>
    /// Links each entry field to its description control and its skip/exclude boxes, so the field
    /// classes can update them. The boxes start disabled until a value is entered. Every control
    /// also gets the parent's FxHelp control as its help target.
    /// </summary>
    public override _Usual PostInit(params _Usual[] x)
    {
        // Each entry field learns its description control first, so a later lookup by the field
        // class has a place to show its result.
        oDCCode1SLE.DescControl = oDCCode1DSLE;
        oDCCode2SLE.DescControl = oDCCode2DSLE;
        oDCCode3SLE.DescControl = oDCCode3DSLE;
        oDCCode4SLE.DescControl = oDCCode4DSLE;
        oDCCode5SLE.DescControl = oDCCode5DSLE;
        oDCCode6SLE.DescControl = oDCCode6DSLE;
        // SkipCBX and ExclCBX links let the field class enable the boxes once it holds a value.
        oDCCode1SLE.SkipCBX = oDCSkip1CBX;
        oDCCode2SLE.SkipCBX = oDCSkip2CBX;
        oDCCode3SLE.SkipCBX = oDCSkip3CBX;
        oDCCode4SLE.SkipCBX = oDCSkip4CBX;
        oDCCode5SLE.SkipCBX = oDCSkip5CBX;
        oDCCode6SLE.SkipCBX = oDCSkip6CBX;
        oDCCode1SLE.ExclCBX = oDCExclude1CBX;
        oDCCode2SLE.ExclCBX = oDCExclude2CBX;
        oDCCode3SLE.ExclCBX = oDCExclude3CBX;
        oDCCode4SLE.ExclCBX = oDCExclude4CBX;
        oDCCode5SLE.ExclCBX = oDCExclude5CBX;
        oDCCode6SLE.ExclCBX = oDCExclude6CBX;
        // All twelve code boxes start disabled and wait for their field class to enable them.
        oDCSkip1CBX.Disable();
        oDCSkip2CBX.Disable();
        oDCSkip3CBX.Disable();
        oDCSkip4CBX.Disable();
        oDCSkip5CBX.Disable();
        oDCSkip6CBX.Disable();
        oDCExclude1CBX.Disable();
        oDCExclude2CBX.Disable();
        oDCExclude3CBX.Disable();
        oDCExclude4CBX.Disable();
        oDCExclude5CBX.Disable();
        oDCExclude6CBX.Disable();

        oDCEvent1SLE.DescControl = oDCEvent1DSLE;
        oDCEvent2SLE.DescControl = oDCEvent2DSLE;
        oDCEvent3SLE.DescControl = oDCEvent3DSLE;
        oDCEvent1SLE.SkipCBX = oDCEventSkip1CBX;
        oDCEvent2SLE.SkipCBX = oDCEventSkip2CBX;
        oDCEvent3SLE.SkipCBX = oDCEventSkip3CBX;
        oDCEvent1SLE.ExclCBX = oDCEventExclude1CBX;
        oDCEvent2SLE.ExclCBX = oDCEventExclude2CBX;
        oDCEvent3SLE.ExclCBX = oDCEventExclude3CBX;
        oDCEventSkip1CBX.Disable();
        oDCEventSkip2CBX.Disable();
        oDCEventSkip3CBX.Disable();
        oDCEventExclude1CBX.Disable();
        oDCEventExclude2CBX.Disable();
        oDCEventExclude3CBX.Disable();
        oDCPGYR1SLE.DescControl = oDCPGYR1DSLE;
        oDCPGYR2SLE.DescControl = oDCPGYR2DSLE;
        oDCPGYR3SLE.DescControl = oDCPGYR3DSLE;
        oDCPGYR1SLE.SkipCBX = oDCPgSkip1CBX;
        oDCPGYR2SLE.SkipCBX = oDCPgSkip2CBX;
        oDCPGYR3SLE.SkipCBX = oDCPgSkip3CBX;
        oDCPGYR1SLE.ExclCBX = oDCPgExclude1CBX;
        oDCPGYR2SLE.ExclCBX = oDCPgExclude2CBX;
        oDCPGYR3SLE.ExclCBX = oDCPgExclude3CBX;
        oDCPgSkip1CBX.Disable();
        oDCPgSkip2CBX.Disable();
        oDCPgSkip3CBX.Disable();
        oDCPgExclude1CBX.Disable();
        oDCPgExclude2CBX.Disable();
        oDCPgExclude3CBX.Disable();
        oDCCat1SLE.DescControl = oDCCat1DSLE;
        oDCCat2SLE.DescControl = oDCCat2DSLE;
        oDCCat3SLE.DescControl = oDCCat3DSLE;
        oDCCat1SLE.SkipCBX = oDCCatSkip1CBX;
        oDCCat2SLE.SkipCBX = oDCCatSkip2CBX;
        oDCCat3SLE.SkipCBX = oDCCatSkip3CBX;
        oDCCat1SLE.ExclCBX = oDCCatExclude1CBX;
        oDCCat2SLE.ExclCBX = oDCCatExclude2CBX;
        oDCCat3SLE.ExclCBX = oDCCatExclude3CBX;
        oDCCatSkip1CBX.Disable();
        oDCCatSkip2CBX.Disable();
        oDCCatSkip3CBX.Disable();
        oDCCatExclude1CBX.Disable();
        oDCCatExclude2CBX.Disable();
        oDCCatExclude3CBX.Disable();
        // The date boxes are disabled here but have no owning field, so EnableDisableControls is
        // what enables them again.
        oDCDateSkipCBX.Disable();
        oDCDateExcludeCBX.Disable();
        // The ACode rows are wired last but follow the same three links as the other row groups.
        oDCACode1SLE.DescControl = oDCACode1DSLE;
        oDCACode2SLE.DescControl = oDCACode2DSLE;
        oDCACode3SLE.DescControl = oDCACode3DSLE;
        oDCACode1SLE.SkipCBX = oDCASkip1CBX;
        oDCACode2SLE.SkipCBX = oDCASkip2CBX;
        oDCACode3SLE.SkipCBX = oDCASkip3CBX;
        oDCACode1SLE.ExclCBX = oDCAExclude1CBX;
        oDCACode2SLE.ExclCBX = oDCAExclude2CBX;
        oDCACode3SLE.ExclCBX = oDCAExclude3CBX;
        oDCASkip1CBX.Disable();
        oDCASkip2CBX.Disable();
        oDCASkip3CBX.Disable();
        oDCAExclude1CBX.Disable();
        oDCAExclude2CBX.Disable();
        oDCAExclude3CBX.Disable();
        // FxHelp is read from the parent by name for each control, so the parent window must exist
        // and expose FxHelp by the time PostInit runs.
        oDCACode1DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        // Both the entry and description controls of a row get the help target, as do the check
        // boxes and the amount and date fields.
        oDCACode1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCACode2DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCACode2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCACode3DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCACode3SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAExclude1CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAExclude2CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAExclude3CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAmount1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAmount2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAmtGLER.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCASkip1CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCASkip2CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCASkip3CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode1DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode2DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode3DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode3SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode4DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode4SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode5DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode5SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode6DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode6SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDateSkipCBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDateExcludeCBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude1CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude2CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude3CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude4CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude5CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude6CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSkip1CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSkip2CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSkip3CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSkip4CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSkip5CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSkip6CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEvent1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEvent2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEvent3SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEvent1DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEvent2DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEvent3DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCat1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCat2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCat3SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCat1DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCat2DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCat3DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPGYR1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPGYR2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPGYR3SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPGYR1DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPGYR2DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPGYR3DSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        // PostInit returns NIL after wiring, so its result carries no status.
        return _Usual._NIL;
    }

    /// <summary>
    /// Sets the parent's sExp to 1 when any criterion group has a value. Concatenating the buffers
    /// tests a whole group with one Empty call. The method always returns true, so it never blocks
    /// the search.
    /// </summary>
    public virtual _Usual XValidFields(params _Usual[] x)
    {
        // The buffers are joined as strings, so a single filled code in any row makes the sum
        // nonempty. For example, "", "", "AB", "", "", "" joins to "AB".
        if (!XSharp.RT.Functions.Empty(oDCCode1SLE.Buffer + oDCCode2SLE.Buffer + oDCCode3SLE.Buffer + oDCCode4SLE.Buffer + oDCCode5SLE.Buffer + oDCCode6SLE.Buffer))
        {
            // Only 1 is ever written. If no group has a value, sExp is left as the parent already
            // had it.
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCEvent1SLE.Buffer + oDCEvent2SLE.Buffer + oDCEvent3SLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCCat1SLE.Buffer + oDCCat2SLE.Buffer + oDCCat3SLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCPGYR1SLE.Buffer + oDCPGYR2SLE.Buffer + oDCPGYR3SLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer) || !XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCAmtGLER.Buffer + oDCACode1SLE.Buffer + oDCACode2SLE.Buffer + oDCACode3SLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        // A lone "from" date becomes a one-day range by copying it into the "to" date. This runs
        // after the sExp checks, so it never changes the result of those checks.
        if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer) && !XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
        {
            // For example, "from" 5 May with an empty "to" becomes 5 May to 5 May.
            oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
        }
        // The true result allows the search to continue even when no criterion is set.
        return true;
    }
    /// <summary>
    /// Accessors expose the controls to late-bound callers such as the parent window.
    /// </summary>
    public virtual _Usual ACode1DSLE => oDCACode1DSLE;

    /// <summary>
    /// Each accessor returns the control object itself, so a caller that changes its buffer changes
    /// what this tab shows.
    /// </summary>
    public virtual _Usual ACode1SLE => oDCACode1SLE;

    public virtual _Usual ACode2DSLE => oDCACode2DSLE;

    public virtual _Usual ACode2SLE => oDCACode2SLE;

    public virtual _Usual ACode3DSLE => oDCACode3DSLE;

    public virtual _Usual ACode3SLE => oDCACode3SLE;

    public virtual _Usual AExclude1CBX => oDCAExclude1CBX;

    public virtual _Usual AExclude2CBX => oDCAExclude2CBX;

    public virtual _Usual AExclude3CBX => oDCAExclude3CBX;

    /// <summary>
    /// The amount accessors hand out the numeric fields whose Buffer SaveParams writes under AMT.
    /// </summary>
    public virtual _Usual Amount1SLE => oDCAmount1SLE;

    public virtual _Usual Amount2SLE => oDCAmount2SLE;

    public virtual _Usual AmtGLER => oDCAmtGLER;

    public virtual _Usual ASkip1CBX => oDCASkip1CBX;

    public virtual _Usual ASkip2CBX => oDCASkip2CBX;

    public virtual _Usual ASkip3CBX => oDCASkip3CBX;

    public virtual _Usual Cat1SLE => oDCCat1SLE;

    public virtual _Usual Cat2SLE => oDCCat2SLE;

    public virtual _Usual Cat3SLE => oDCCat3SLE;

    public virtual _Usual CatExclude1CBX => oDCCatExclude1CBX;

    public virtual _Usual CatExclude2CBX => oDCCatExclude2CBX;

    public virtual _Usual CatExclude3CBX => oDCCatExclude3CBX;

    public virtual _Usual CatSkip1CBX => oDCCatSkip1CBX;

    public virtual _Usual CatSkip2CBX => oDCCatSkip2CBX;

    public virtual _Usual CatSkip3CBX => oDCCatSkip3CBX;

    public virtual _Usual Code1DSLE => oDCCode1DSLE;

    public virtual _Usual Code1SLE => oDCCode1SLE;

    public virtual _Usual Code2DSLE => oDCCode2DSLE;

    public virtual _Usual Code2SLE => oDCCode2SLE;

    public virtual _Usual Code3DSLE => oDCCode3DSLE;

    public virtual _Usual Code3SLE => oDCCode3SLE;

    public virtual _Usual Code4DSLE => oDCCode4DSLE;

    public virtual _Usual Code4SLE => oDCCode4SLE;

    public virtual _Usual Code5DSLE => oDCCode5DSLE;

    public virtual _Usual Code5SLE => oDCCode5SLE;

    public virtual _Usual Code6DSLE => oDCCode6DSLE;

    public virtual _Usual Code6SLE => oDCCode6SLE;

    /// <summary>
    /// Late-bound readers of the date range get the same fields that EditFocusChange corrects.
    /// </summary>
    public virtual _Usual Date1SLE => oDCDate1SLE;

    public virtual _Usual Date2SLE => oDCDate2SLE;

    public virtual _Usual DateExcludeCBX => oDCDateExcludeCBX;

    public virtual _Usual DateSkipCBX => oDCDateSkipCBX;

    public virtual _Usual Event1SLE => oDCEvent1SLE;

    public virtual _Usual Event2SLE => oDCEvent2SLE;

    public virtual _Usual Event3SLE => oDCEvent3SLE;

    public virtual _Usual EventExclude1CBX => oDCEventExclude1CBX;

    public virtual _Usual EventExclude2CBX => oDCEventExclude2CBX;

    public virtual _Usual EventExclude3CBX => oDCEventExclude3CBX;

    public virtual _Usual EventSkip1CBX => oDCEventSkip1CBX;

    public virtual _Usual EventSkip2CBX => oDCEventSkip2CBX;

    public virtual _Usual EventSkip3CBX => oDCEventSkip3CBX;

    public virtual _Usual Exclude1CBX => oDCExclude1CBX;

    public virtual _Usual Exclude2CBX => oDCExclude2CBX;

    public virtual _Usual Exclude3CBX => oDCExclude3CBX;

    public virtual _Usual Exclude4CBX => oDCExclude4CBX;

    public virtual _Usual Exclude5CBX => oDCExclude5CBX;

    public virtual _Usual Exclude6CBX => oDCExclude6CBX;

    /// <summary>
    /// Callers get the match-all box whether or not EditChange currently has it shown.
    /// </summary>
    public virtual _Usual MatchAllCBX => oDCMatchAllCBX;

    public virtual _Usual PgExclude1CBX => oDCPgExclude1CBX;

    public virtual _Usual PgExclude2CBX => oDCPgExclude2CBX;

    public virtual _Usual PgExclude3CBX => oDCPgExclude3CBX;

    public virtual _Usual PgSkip1CBX => oDCPgSkip1CBX;

    public virtual _Usual PgSkip2CBX => oDCPgSkip2CBX;

    public virtual _Usual PgSkip3CBX => oDCPgSkip3CBX;

    public virtual _Usual PGYR1SLE => oDCPGYR1SLE;

    public virtual _Usual PGYR2SLE => oDCPGYR2SLE;

    public virtual _Usual PGYR3SLE => oDCPGYR3SLE;

    public virtual _Usual Skip1CBX => oDCSkip1CBX;

    public virtual _Usual Skip2CBX => oDCSkip2CBX;

    public virtual _Usual Skip3CBX => oDCSkip3CBX;

    public virtual _Usual Skip4CBX => oDCSkip4CBX;

    public virtual _Usual Skip5CBX => oDCSkip5CBX;

    /// <summary>
    /// The last accessor closes the set of row controls exposed to late-bound callers.
    /// </summary>
    public virtual _Usual Skip6CBX => oDCSkip6CBX;
}
