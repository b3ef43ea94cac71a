/*
 * A search-criteria tab made of groups of code rows, plus amount, date, mail-date and entry-date
 * ranges. Each code row is a code field with a description control and skip and exclude check
 * boxes. FillParams splits a saved search line into tagged entries and loads them into the
 * controls. SaveParams rebuilds that line by passing one growing string through SaveVars, SaveGLER
 * and SaveDates, so both methods must use the same tags and value orders. PostInit links each
 * row's controls together, and the event handlers keep skip and exclude exclusive, show or hide
 * dependent fields and clamp date ranges.
 */
using System;
using XSharp;
using XSharp.RDD.Support;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

/// <summary>
/// The TabCont1 class.
/// </summary>
public partial class TabCont1 : XSearchTab
{
    /// <summary>
    /// Shown only while more than one donor code field holds text. EditChange unchecks the box
    /// whenever it hides it. FillParams sets its checked state straight from the MATC entry.
    /// </summary>
    protected XCheckBox10 oDCMatchAllCBX;
    /// <summary>
    /// First of seven code rows. Each row is a code field, its description control, a skip box and
    /// an exclude box, numbered 1 to 7. PostInit links the three partners to the code field through
    /// DescControl, SkipCBX and ExclCBX. FillParams and SaveParams treat the seven rows as
    /// positions 0 to 6 of the CODE, CODS and CODX lists.
    /// </summary>
    protected XDonorSLE oDCCode1SLE;
    protected XDescControl oDCCode1DSLE;
    /// <summary>
    /// Skip box for row 1. When it is clicked on, ButtonClick clears the matching exclude box, and
    /// clicking the exclude box on clears this one. After a click at most one box of the pair is
    /// checked.
    /// </summary>
    protected XCheckBox oDCSkip1CBX;
    protected XCheckBox oDCExclude1CBX;
    protected XDonorSLE oDCCode2SLE;
    protected XDescControl oDCCode2DSLE;
    protected XCheckBox oDCSkip2CBX;
    protected XCheckBox oDCExclude2CBX;
    protected XDonorSLE oDCCode3SLE;
    protected XDescControl oDCCode3DSLE;
    protected XCheckBox oDCSkip3CBX;
    protected XCheckBox oDCExclude3CBX;
    protected XDonorSLE oDCCode4SLE;
    protected XDescControl oDCCode4DSLE;
    protected XCheckBox oDCSkip4CBX;
    protected XCheckBox oDCExclude4CBX;
    protected XDonorSLE oDCCode5SLE;
    protected XDescControl oDCCode5DSLE;
    protected XCheckBox oDCSkip5CBX;
    protected XCheckBox oDCExclude5CBX;
    protected XDonorSLE oDCCode6SLE;
    protected XDescControl oDCCode6DSLE;
    protected XCheckBox oDCSkip6CBX;
    protected XCheckBox oDCExclude6CBX;
    protected XDonorSLE oDCCode7SLE;
    protected XDescControl oDCCode7DSLE;
    protected XCheckBox oDCSkip7CBX;
    protected XCheckBox oDCExclude7CBX;
    protected XGroupBox oDCCodeGB;
    protected XFixedText10 oDCSkipFx;
    protected XFixedText10 oDCExcludeFx;
    /// <summary>
    /// Selector that decides how the amount fields are read. When focus leaves it, EditFocusChange
    /// shows the second amount and its label only if the selector is empty or holds R, and
    /// otherwise zeroes the second amount. Its text is saved under the AMT tag together with both
    /// amounts.
    /// </summary>
    protected XGLERSLE oDCAmtGLER;
    /// <summary>
    /// Lower amount, or the only amount when the selector hides the second field. It is restored
    /// from the saved AMT entry through Val, so a saved value that is not numeric loads as zero.
    /// </summary>
    protected XNumberSLE oDCAmount1SLE;
    protected XNumberSLE oDCAmount2SLE;
    protected XGroupBox oDCAmountGB;
    /// <summary>
    /// First of three account-code rows, each with a description control and skip and exclude
    /// boxes. The rows map to positions 0 to 2 of the ACOD, ACOS and ACOX lists.
    /// </summary>
    protected XGLAcctSLE oDCACode1SLE;
    protected XDescControl oDCACode1DSLE;
    protected XCheckBox oDCASkip1CBX;
    protected XCheckBox oDCAExclude1CBX;
    protected XGLAcctSLE oDCACode2SLE;
    protected XDescControl oDCACode2DSLE;
    protected XCheckBox oDCASkip2CBX;
    protected XCheckBox oDCAExclude2CBX;
    protected XGLAcctSLE oDCACode3SLE;
    protected XDescControl oDCACode3DSLE;
    protected XCheckBox oDCASkip3CBX;
    protected XCheckBox oDCAExclude3CBX;
    protected XGroupBox oDCAcctGB;
    protected XFixedText10 oDCASkipFx;
    protected XFixedText10 oDCAExcludeFx;
    /// <summary>
    /// Single letter-code row. Its LETR, LETS and LETX entries each hold one value, not a comma
    /// list, so FillParams uses each value whole.
    /// </summary>
    protected XLetterSLE oDCLetrCodeSLE;
    protected XDescControl oDCLetrCodeDSLE;
    protected XCheckBox oDCLetrSkipCBX;
    protected XCheckBox oDCLetrExclCBX;
    protected XGroupBox oDCLtrCodeGB;
    protected XFixedText10 oDCLetrExcludeFx;
    protected XFixedText10 oDCLetrSkipFx;
    /// <summary>
    /// Date range with one skip box and one exclude box for the whole range rather than for each
    /// row. XValidFields copies the start date into an empty end date, and EditFocusChange keeps
    /// the start no later than the end.
    /// </summary>
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XCheckBox10 oDCDateSkipCBX;
    protected XCheckBox10 oDCDateExcludeCBX;
    protected XGroupBox oDCDatesGB;
    protected XFixedText10 oDCFromFx;
    protected XFixedText10 oDCDateToFx;
    protected XFixedText10 oDCAmttoFx;
    /// <summary>
    /// First of four PGYR rows, stored under the PGYR, PGYS and PGYX tags at positions 0 to 3.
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
    protected XPGYRSLE oDCPGYR4SLE;
    protected XDescControl oDCPGYR4DSLE;
    protected XCheckBox oDCPgSkip4CBX;
    protected XCheckBox oDCPgExclude4CBX;
    protected XGroupBox oDCElectionGB;
    protected XFixedText10 oDCPgExclFx;
    protected XFixedText10 oDCPgSkipFx;
    /// <summary>
    /// First of four category rows. They are stored under the tag "CAT " with a trailing space, so
    /// the tag is four characters wide like the others, plus CATS and CATX for the boxes.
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
    protected XCategorySLE oDCCat4SLE;
    protected XDescControl oDCCat4DSLE;
    protected XCheckBox oDCCatSkip4CBX;
    protected XCheckBox oDCCatExclude4CBX;
    protected XGroupBox oDCCategoryGB;
    protected XFixedText10 oDCCatSkipFx;
    protected XFixedText10 oDCCatExclFx;
    /// <summary>
    /// Entry-date range with time pickers. EnableDisableControls clears these controls and
    /// XValidFields checks them, but SaveParams does not write them and FillParams does not read
    /// them.
    /// </summary>
    protected XGroupBox oDCEntryDateGB;
    protected XDateSLE oDCEntryDate1SLE;
    /// <summary>
    /// Start-time picker. EditChange shows it only while the start entry date holds a valid date,
    /// and PostInit sets its format and starts it at midnight.
    /// </summary>
    protected XDateTimePicker oDCEntryTime1SLE;
    protected XDateSLE oDCEntryDate2SLE;
    protected XDateTimePicker oDCEntryTime2SLE;
    protected FixedText oDCAt1Fx;
    protected FixedText oDCAt2Fx;
    /// <summary>
    /// Mail-date range with its own range-wide skip and exclude boxes. It is saved under MDAT in
    /// the same four-value layout as DATE.
    /// </summary>
    protected XGroupBox oDCMailDateGB;
    protected XDateSLE oDCMailDate1SLE;
    protected XDateSLE oDCMailDate2SLE;
    protected XCheckBox10 oDCMailDateSkipCBX;
    protected XCheckBox10 oDCMailDateExcludeCBX;
    protected XFixedText10 oDCMailDateToFx;
    protected XFixedText10 oDCMailDateFromFx;
    protected FixedText oDCToFX;
    /// <summary>
    /// Number of filled donor code fields, from 0 to 7, recounted from scratch by EditChange on
    /// each edit to a code row. The field is static, so all TabCont1 instances share one value and
    /// the latest recount on any instance wins.
    /// </summary>
    internal static ushort NonEmptyCodeCount;

    /// <summary>
    /// Parses the saved line into entries with XSearchLn2Arr and processes them in order. Each
    /// entry has a four-character tag at characters 2 to 5 and a value from character 7 on,
    /// right-trimmed. Unknown tags are ignored, a repeated tag overwrites the earlier one, and
    /// controls whose tag is absent keep their current contents. EnableDisableControls with 2 is
    /// the method shown here that blanks the controls.
    /// </summary>
    public virtual __Usual FillParams(string cFieldStr)		// Move saved search to controls for form
    {
        string fld = "";
        string val = "";
        __Array aArr;
        __Array aTmp;
        uint i;
        aArr = (__Array)XSearchLn2Arr(cFieldStr);
        // The loop counts from 1 to match ALen, and the array index subtracts one to reach each
        // element.
        uint nLen = ALen(aArr);

        for (i = 1; i <= nLen; i++)
        {
            // Example: for an entry whose characters 2 to 5 spell CODS, fld is CODS and val is
            // everything from character 7 on, without trailing blanks. Characters 1 and 6 are
            // never examined.
            fld = SubStr3((string)aArr[(int)i - 1], 2, 4);
            val = RTrim(SubStr2((string)aArr[(int)i - 1], 7));
            if (__StringEquals(fld, "MATC"))
            {
                // Only an exact Y checks the box; any other value, including an empty one,
                // unchecks it.
                oDCMatchAllCBX.Checked = __StringEquals(val, "Y");
            }
            else if (__StringEquals(fld, "CODE"))
            {
                // XComma2Array splits the value at commas. Positions 0 to 6 fill code rows 1 to 7
                // in order, matching the seven-item list that SaveParams writes under CODE.
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCCode1SLE.Buffer = aTmp[0];
                oDCCode2SLE.Buffer = aTmp[1];
                oDCCode3SLE.Buffer = aTmp[2];
                oDCCode4SLE.Buffer = aTmp[3];
                oDCCode5SLE.Buffer = aTmp[4];
                oDCCode6SLE.Buffer = aTmp[5];
                oDCCode7SLE.Buffer = aTmp[6];
            }
            else if (__StringEquals(fld, "CODS"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                // Each position checks its box only when it equals Y under inexact comparison.
                // CODS holds the skip flags for rows 1 to 7 in the same order as the codes.
                oDCSkip1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCSkip2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCSkip3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCSkip4CBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
                oDCSkip5CBX.Checked = __Usual.__InexactEquals(aTmp[4], "Y");
                oDCSkip6CBX.Checked = __Usual.__InexactEquals(aTmp[5], "Y");
                oDCSkip7CBX.Checked = __Usual.__InexactEquals(aTmp[6], "Y");
            }
            else if (__StringEquals(fld, "CODX"))
            {
                // CODX does the same for the exclude boxes. The two lists are applied separately,
                // so a line with Y at the same position in both checks both boxes. ButtonClick's
                // exclusion runs only on clicks.
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCExclude1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCExclude2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCExclude3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCExclude4CBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
                oDCExclude5CBX.Checked = __Usual.__InexactEquals(aTmp[4], "Y");
                oDCExclude6CBX.Checked = __Usual.__InexactEquals(aTmp[5], "Y");
                oDCExclude7CBX.Checked = __Usual.__InexactEquals(aTmp[6], "Y");
            }
            else if (__StringEquals(fld, "LETR"))
            {
                // The letter code, its skip flag and its exclude flag are three separate
                // single-value tags, so the value is used without splitting.
                oDCLetrCodeSLE.Buffer = val;
            }
            else if (__StringEquals(fld, "LETS"))
            {
                // LETS and LETX compare the whole value with string equality, as MATC does, not
                // with the inexact per-item comparison used for list entries.
                oDCLetrSkipCBX.Checked = __StringEquals(val, "Y");
            }
            else if (__StringEquals(fld, "LETX"))
            {
                oDCLetrExclCBX.Checked = __StringEquals(val, "Y");
            }
            else if (__StringEquals(fld, "AMT"))
            {
                // AMT holds three positions: the selector value, then the two amounts. The
                // selector passes through XSayGLER before it reaches the control, and Val turns
                // each amount string into a number.
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCAmtGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aTmp[0]);
                oDCAmount1SLE.Buffer = Val((string)aTmp[1]);
                oDCAmount2SLE.Buffer = Val((string)aTmp[2]);
            }
            else if (__StringEquals(fld, "ACOD"))
            {
                // Account codes fill rows 1 to 3 from positions 0 to 2, and ACOS and ACOX below
                // set their skip and exclude boxes in the same order.
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCACode1SLE.Buffer = aTmp[0];
                oDCACode2SLE.Buffer = aTmp[1];
                oDCACode3SLE.Buffer = aTmp[2];
            }
            else if (__StringEquals(fld, "ACOS"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCASkip1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCASkip2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCASkip3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
            }
            else if (__StringEquals(fld, "ACOX"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCAExclude1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCAExclude2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCAExclude3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
            }
            else if (__StringEquals(fld, "DATE"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                // DATE holds four positions: the start and end dates as strings converted by SToD,
                // then the skip flag and the exclude flag for the whole range. An empty date
                // string gives an empty date.
                oDCDate1SLE.Buffer = SToD((string)aTmp[0]);
                oDCDate2SLE.Buffer = SToD((string)aTmp[1]);
                oDCDateSkipCBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCDateExcludeCBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
            }
            else if (__StringEquals(fld, "MDAT"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                // MDAT uses the same four-position layout as DATE, for the mail-date range.
                oDCMailDate1SLE.Buffer = SToD((string)aTmp[0]);
                oDCMailDate2SLE.Buffer = SToD((string)aTmp[1]);
                oDCMailDateSkipCBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCMailDateExcludeCBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
            }
            else if (__StringEquals(fld, "PGYR"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                // PGYR, PGYS and PGYX fill the four PGYR rows and their boxes from positions 0 to
                // 3.
                oDCPGYR1SLE.Buffer = aTmp[0];
                oDCPGYR2SLE.Buffer = aTmp[1];
                oDCPGYR3SLE.Buffer = aTmp[2];
                oDCPGYR4SLE.Buffer = aTmp[3];
            }
            else if (__StringEquals(fld, "PGYS"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCPgSkip1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCPgSkip2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCPgSkip3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCPgSkip4CBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
            }
            else if (__StringEquals(fld, "PGYX"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCPgExclude1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCPgExclude2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCPgExclude3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCPgExclude4CBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
            }
            else if (__StringEquals(fld, "CAT "))
            {
                // The tag is compared with its trailing space, matching the four-character slice
                // taken from the entry. Categories fill rows 1 to 4, and CATS and CATX set their
                // boxes.
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCCat1SLE.Buffer = aTmp[0];
                oDCCat2SLE.Buffer = aTmp[1];
                oDCCat3SLE.Buffer = aTmp[2];
                oDCCat4SLE.Buffer = aTmp[3];
            }
            else if (__StringEquals(fld, "CATS"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCCatSkip1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCCatSkip2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCCatSkip3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCCatSkip4CBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
            }
            else if (__StringEquals(fld, "CATX"))
            {
                aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
                oDCCatExclude1CBX.Checked = __Usual.__InexactEquals(aTmp[0], "Y");
                oDCCatExclude2CBX.Checked = __Usual.__InexactEquals(aTmp[1], "Y");
                oDCCatExclude3CBX.Checked = __Usual.__InexactEquals(aTmp[2], "Y");
                oDCCatExclude4CBX.Checked = __Usual.__InexactEquals(aTmp[3], "Y");
            }
        }

        // Returns NIL; the method works only by changing the controls.
        return __Usual._NIL;
    }

    /// <summary>
    /// Rebuilds the saved-search line from the controls. Each block packs a tag, a value list and
    /// the string built so far into aArgs, calls a helper, and reads the grown string back from the
    /// array's last slot. The order of the blocks is therefore the order of entries in the result.
    /// Every tag written here has a matching branch in FillParams; entry dates and times are not
    /// saved.
    /// </summary>
    public virtual __Usual SaveParams(params __Usual[] x)		// Save dialog window controls in saved search string (cSearchStr)
    {
        // Starts from an empty string. Each helper hands back the grown string through aArgs, not
        // through its return value.
        string cSearchStr = Space(0);
        __Usual[] aArgs;

        // SaveVars receives the array itself, so whatever it stores in slot 2 is visible after the
        // call. Reading slot 2 back carries the string on to the next block; skipping that read
        // would drop every earlier entry.
        aArgs = new __Usual[] { "MATC", new __Array(new __Usual[] { oDCMatchAllCBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        // Code texts come from CurrentText and are saved as a seven-item list. Its order must
        // match the positions FillParams reads back.
        aArgs = new __Usual[] { "CODE", new __Array(new __Usual[] { oDCCode1SLE.CurrentText,
                                                    oDCCode2SLE.CurrentText,
                                                    oDCCode3SLE.CurrentText,
                                                    oDCCode4SLE.CurrentText,
                                                    oDCCode5SLE.CurrentText,
                                                    oDCCode6SLE.CurrentText,
                                                    oDCCode7SLE.CurrentText }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "CODS", new __Array(new __Usual[] { oDCSkip1CBX.Checked,
                                                    oDCSkip2CBX.Checked,
                                                    oDCSkip3CBX.Checked,
                                                    oDCSkip4CBX.Checked,
                                                    oDCSkip5CBX.Checked,
                                                    oDCSkip6CBX.Checked,
                                                    oDCSkip7CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "CODX", new __Array(new __Usual[] { oDCExclude1CBX.Checked,
                                                    oDCExclude2CBX.Checked,
                                                    oDCExclude3CBX.Checked,
                                                    oDCExclude4CBX.Checked,
                                                    oDCExclude5CBX.Checked,
                                                    oDCExclude6CBX.Checked,
                                                    oDCExclude7CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "LETR", new __Array(new __Usual[] { oDCLetrCodeSLE.CurrentText }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "LETS", new __Array(new __Usual[] { oDCLetrSkipCBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "LETX", new __Array(new __Usual[] { oDCLetrExclCBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        // The amount block is flat, not nested: tag, selector text, both amount buffers, then the
        // string. SaveGLER therefore leaves the result in slot 4, and FillParams expects the
        // selector, first amount and second amount in that order.
        aArgs = new __Usual[] { "AMT", oDCAmtGLER.CurrentText,
                                        oDCAmount1SLE.Buffer,
                                        oDCAmount2SLE.Buffer, ((__Usual)(cSearchStr)) };
        SaveGLER(aArgs);
        cSearchStr = (string)aArgs[4];

        aArgs = new __Usual[] { "ACOD", new __Array(new __Usual[] { oDCACode1SLE.CurrentText,
                                                    oDCACode2SLE.CurrentText,
                                                    oDCACode3SLE.CurrentText }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "ACOS", new __Array(new __Usual[] { oDCASkip1CBX.Checked,
                                                    oDCASkip2CBX.Checked,
                                                    oDCASkip3CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "ACOX", new __Array(new __Usual[] { oDCAExclude1CBX.Checked,
                                                    oDCAExclude2CBX.Checked,
                                                    oDCAExclude3CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        // Date blocks are flat too: tag, start, end, skip flag, exclude flag, then the string.
        // SaveDates leaves the result in slot 5.
        aArgs = new __Usual[] { "DATE", oDCDate1SLE.Buffer,
                                         oDCDate2SLE.Buffer,
                                         oDCDateSkipCBX.Checked,
                                         oDCDateExcludeCBX.Checked, ((__Usual)(cSearchStr)) };
        SaveDates(aArgs);
        cSearchStr = (string)aArgs[5];

        // Mail dates reuse SaveDates with the MDAT tag, and the result is again read from slot 5.
        aArgs = new __Usual[] { "MDAT", oDCMailDate1SLE.Buffer,
                                         oDCMailDate2SLE.Buffer,
                                         oDCMailDateSkipCBX.Checked,
                                         oDCMailDateExcludeCBX.Checked, ((__Usual)(cSearchStr)) };
        SaveDates(aArgs);
        cSearchStr = (string)aArgs[5];

        aArgs = new __Usual[] { "PGYR", new __Array(new __Usual[] { oDCPGYR1SLE.CurrentText,
                                                    oDCPGYR2SLE.CurrentText,
                                                    oDCPGYR3SLE.CurrentText,
                                                    oDCPGYR4SLE.CurrentText }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "PGYS", new __Array(new __Usual[] { oDCPgSkip1CBX.Checked,
                                                    oDCPgSkip2CBX.Checked,
                                                    oDCPgSkip3CBX.Checked,
                                                    oDCPgSkip4CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "PGYX", new __Array(new __Usual[] { oDCPgExclude1CBX.Checked,
                                                    oDCPgExclude2CBX.Checked,
                                                    oDCPgExclude3CBX.Checked,
                                                    oDCPgExclude4CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        // "CAT " is passed with its trailing space, the same spelling FillParams compares against.
        aArgs = new __Usual[] { "CAT ", new __Array(new __Usual[] { oDCCat1SLE.CurrentText,
                                                    oDCCat2SLE.CurrentText,
                                                    oDCCat3SLE.CurrentText,
                                                    oDCCat4SLE.CurrentText }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "CATS", new __Array(new __Usual[] { oDCCatSkip1CBX.Checked,
                                                    oDCCatSkip2CBX.Checked,
                                                    oDCCatSkip3CBX.Checked,
                                                    oDCCatSkip4CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        aArgs = new __Usual[] { "CATX", new __Array(new __Usual[] { oDCCatExclude1CBX.Checked,
                                                    oDCCatExclude2CBX.Checked,
                                                    oDCCatExclude3CBX.Checked,
                                                    oDCCatExclude4CBX.Checked }), ((__Usual)(cSearchStr)) };
        SaveVars(aArgs);
        cSearchStr = (string)aArgs[2];

        // Returns the line built from all the blocks above, in block order.
        return cSearchStr;
    }

    /// <summary>
    /// Keeps each skip box and its exclude partner exclusive. Unless SkipEdit is set, the clicked
    /// control is found by its NameSym, and if it is now checked, its partner is unchecked.
    /// Unchecking a box never changes its partner, so both may end up clear. Example: clicking
    /// Exclude3 while Skip3 is checked leaves Exclude3 checked and clears Skip3.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] x)
    {
        __Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        VO.Control oControl;
        // The clicked control is read from the event's Control property by name at run time.
        oControl = (VO.Control)__Usual.ToObject(oControlEvent.IsNil ? __Usual._NIL : IVarGet(__Usual.ToObject(oControlEvent), "Control"));

        // The base handler runs before the exclusion logic, so anything it changes is already in
        // place when partner boxes are adjusted.
        base.ButtonClick(oControlEvent);

        // When SkipEdit is true, only the base handler runs and no partner box changes.
        if (!(bool)SkipEdit)
        {
            // Pairs handled below: code rows 1 to 7, the letter code, account rows 1 to 3, PGYR
            // rows 1 to 4, category rows 1 to 4 and the date range. Each pair appears twice, once
            // for each box.
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip1cbx)
            {
                if (__Usual.__InexactEquals(oDCSkip1CBX.Checked, true))
                    oDCExclude1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip2cbx)
            {
                if (__Usual.__InexactEquals(oDCSkip2CBX.Checked, true))
                    oDCExclude2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip3cbx)
            {
                if (__Usual.__InexactEquals(oDCSkip3CBX.Checked, true))
                    oDCExclude3CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip4cbx)
            {
                if (__Usual.__InexactEquals(oDCSkip4CBX.Checked, true))
                    oDCExclude4CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip5cbx)
            {
                if (__Usual.__InexactEquals(oDCSkip5CBX.Checked, true))
                    oDCExclude5CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip6cbx)
            {
                if (__Usual.__InexactEquals(oDCSkip6CBX.Checked, true))
                    oDCExclude6CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip7cbx)
            {
                if (__Usual.__InexactEquals(oDCSkip7CBX.Checked, true))
                    oDCExclude7CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude1cbx)
            {
                if (__Usual.__InexactEquals(oDCExclude1CBX.Checked, true))
                    oDCSkip1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude2cbx)
            {
                if (__Usual.__InexactEquals(oDCExclude2CBX.Checked, true))
                    oDCSkip2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude3cbx)
            {
                if (__Usual.__InexactEquals(oDCExclude3CBX.Checked, true))
                    oDCSkip3CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude4cbx)
            {
                if (__Usual.__InexactEquals(oDCExclude4CBX.Checked, true))
                    oDCSkip4CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude5cbx)
            {
                if (__Usual.__InexactEquals(oDCExclude5CBX.Checked, true))
                    oDCSkip5CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude6cbx)
            {
                if (__Usual.__InexactEquals(oDCExclude6CBX.Checked, true))
                    oDCSkip6CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude7cbx)
            {
                if (__Usual.__InexactEquals(oDCExclude7CBX.Checked, true))
                    oDCSkip7CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._letrskipcbx)
            {
                // The letter-code pair follows the same rule as the numbered rows.
                if (__Usual.__InexactEquals(oDCLetrSkipCBX.Checked, true))
                    oDCLetrExclCBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._letrexclcbx)
            {
                if (__Usual.__InexactEquals(oDCLetrExclCBX.Checked, true))
                    oDCLetrSkipCBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._askip1cbx)
            {
                if (__Usual.__InexactEquals(oDCASkip1CBX.Checked, true))
                    oDCAExclude1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._askip2cbx)
            {
                if (__Usual.__InexactEquals(oDCASkip2CBX.Checked, true))
                    oDCAExclude2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._askip3cbx)
            {
                if (__Usual.__InexactEquals(oDCASkip3CBX.Checked, true))
                    oDCAExclude3CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._aexclude1cbx)
            {
                if (__Usual.__InexactEquals(oDCAExclude1CBX.Checked, true))
                    oDCASkip1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._aexclude2cbx)
            {
                if (__Usual.__InexactEquals(oDCAExclude2CBX.Checked, true))
                    oDCASkip2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._aexclude3cbx)
            {
                if (__Usual.__InexactEquals(oDCAExclude3CBX.Checked, true))
                    oDCASkip3CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgskip1cbx)
            {
                if (__Usual.__InexactEquals(oDCPgSkip1CBX.Checked, true))
                    oDCPgExclude1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgskip2cbx)
            {
                if (__Usual.__InexactEquals(oDCPgSkip2CBX.Checked, true))
                    oDCPgExclude2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgskip3cbx)
            {
                if (__Usual.__InexactEquals(oDCPgSkip3CBX.Checked, true))
                    oDCPgExclude3CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgskip4cbx)
            {
                if (__Usual.__InexactEquals(oDCPgSkip4CBX.Checked, true))
                    oDCPgExclude4CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgexclude1cbx)
            {
                if (__Usual.__InexactEquals(oDCPgExclude1CBX.Checked, true))
                    oDCPgSkip1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgexclude2cbx)
            {
                if (__Usual.__InexactEquals(oDCPgExclude2CBX.Checked, true))
                    oDCPgSkip2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgexclude3cbx)
            {
                if (__Usual.__InexactEquals(oDCPgExclude3CBX.Checked, true))
                    oDCPgSkip3CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgexclude4cbx)
            {
                if (__Usual.__InexactEquals(oDCPgExclude4CBX.Checked, true))
                    oDCPgSkip4CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catskip1cbx)
            {
                if (__Usual.__InexactEquals(oDCCatSkip1CBX.Checked, true))
                    oDCCatExclude1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catskip2cbx)
            {
                if (__Usual.__InexactEquals(oDCCatSkip2CBX.Checked, true))
                    oDCCatExclude2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catskip3cbx)
            {
                if (__Usual.__InexactEquals(oDCCatSkip3CBX.Checked, true))
                    oDCCatExclude3CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catskip4cbx)
            {
                if (__Usual.__InexactEquals(oDCCatSkip4CBX.Checked, true))
                    oDCCatExclude4CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catexclude1cbx)
            {
                if (__Usual.__InexactEquals(oDCCatExclude1CBX.Checked, true))
                    oDCCatSkip1CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catexclude2cbx)
            {
                if (__Usual.__InexactEquals(oDCCatExclude2CBX.Checked, true))
                    oDCCatSkip2CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catexclude3cbx)
            {
                if (__Usual.__InexactEquals(oDCCatExclude3CBX.Checked, true))
                    oDCCatSkip3CBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._catexclude4cbx)
            {
                if (__Usual.__InexactEquals(oDCCatExclude4CBX.Checked, true))
                    oDCCatSkip4CBX.Checked = false;
            }

            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._dateexcludecbx)
            {
                // The date range has a single pair for the whole range, handled with the same
                // rule.
                if (__Usual.__InexactEquals(oDCDateExcludeCBX.Checked, true))
                    oDCDateSkipCBX.Checked = false;
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._dateskipcbx)
            {
                if (__Usual.__InexactEquals(oDCDateSkipCBX.Checked, true))
                    oDCDateExcludeCBX.Checked = false;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Reacts to text edits after the base handler, unless lSkipEdit is set. Edits in any code row,
    /// to the code field or its description control, recount the filled codes. Edits in either
    /// entry-date field show or hide that side's time picker and its label.
    /// </summary>
    public override __Usual EditChange(params __Usual[] x)
    {
        __Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        object oControl;
        // Here the control is held as an object, and its NameSym is read late-bound with IVarGet
        // for each comparison.
        oControl = __Usual.ToObject(oControlEvent.IsNil ? __Usual._NIL : IVarGet(__Usual.ToObject(oControlEvent), "Control"));

        base.EditChange(oControlEvent);

        if (!lSkipEdit)
        {
            if ((__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code1sle || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code1dsle
                || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code2sle || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code2dsle
                || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code3sle || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code3dsle
                || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code4sle || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code4dsle
                || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code5sle || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code5dsle
                || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code6sle || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code6dsle
                || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code7sle || (__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._code7dsle)
            {
                // The count restarts at zero and checks all seven fields again, so it is right
                // whether a field was filled or cleared. Empty treats blank-only text as empty,
                // and the checked addition cannot pass seven.
                NonEmptyCodeCount = 0;
                if (!Empty(oDCCode1SLE.CurrentText))
                    NonEmptyCodeCount = checked((ushort)(NonEmptyCodeCount + 1));
                if (!Empty(oDCCode2SLE.CurrentText))
                    NonEmptyCodeCount = checked((ushort)(NonEmptyCodeCount + 1));
                if (!Empty(oDCCode3SLE.CurrentText))
                    NonEmptyCodeCount = checked((ushort)(NonEmptyCodeCount + 1));
                if (!Empty(oDCCode4SLE.CurrentText))
                    NonEmptyCodeCount = checked((ushort)(NonEmptyCodeCount + 1));
                if (!Empty(oDCCode5SLE.CurrentText))
                    NonEmptyCodeCount = checked((ushort)(NonEmptyCodeCount + 1));
                if (!Empty(oDCCode6SLE.CurrentText))
                    NonEmptyCodeCount = checked((ushort)(NonEmptyCodeCount + 1));
                if (!Empty(oDCCode7SLE.CurrentText))
                    NonEmptyCodeCount = checked((ushort)(NonEmptyCodeCount + 1));

                // Example: codes in rows 1 and 4 give a count of 2 and show MatchAll. Clearing row
                // 4 drops the count to 1, which unchecks and hides the box, so it cannot stay
                // checked while hidden.
                if (NonEmptyCodeCount > 1)
                {
                    oDCMatchAllCBX.Show();
                }
                else
                {
                    oDCMatchAllCBX.Checked = false;
                    oDCMatchAllCBX.Hide();
                }
            }
            else if (__Usual.__InexactEquals(IVarGet(oControl, "NameSym"), FormFieldSymbols._entrydate1sle) || __Usual.__InexactEquals(IVarGet(oControl, "NameSym"), FormFieldSymbols._entrydate2sle))
            {
                // Each side's time picker appears only when that side's text converts to a
                // non-empty date with CToD. A half-typed or invalid date hides it again.
                if (__Usual.__InexactEquals(IVarGet(oControl, "NameSym"), FormFieldSymbols._entrydate1sle))
                {
                    if (!Empty(CToD((string)oDCEntryDate1SLE.TextValue)))
                    {
                        oDCAt1Fx.Show();
                        oDCEntryTime1SLE.Show();
                    }
                    else
                    {
                        oDCAt1Fx.Hide();
                        oDCEntryTime1SLE.Hide();
                    }
                }
                else
                {
                    if (!Empty(CToD((string)oDCEntryDate2SLE.TextValue)))
                    {
                        // When the end date equals today's date in DToC form, the end time jumps
                        // to the current time, so the range stops at the present moment.
                        if (__Usual.__InexactEquals(oDCEntryDate2SLE.TextValue, DToC(Today())))
                            oDCEntryTime2SLE.SelectedTime = Time();
                        oDCAt2Fx.Show();
                        oDCEntryTime2SLE.Show();
                    }
                    else
                    {
                        oDCAt2Fx.Hide();
                        oDCEntryTime2SLE.Hide();
                    }
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Acts after the base handler, and only when a control loses focus. It handles three cases:
    /// the amount selector, the mail-date pair and the date pair. Any other control passes to the
    /// date check and changes nothing there.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        VO.Control oControl;
        oControl = (VO.Control)__Usual.ToObject(oEditFocusChangeEvent.IsNil ? __Usual._NIL : IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

        base.EditFocusChange(oEditFocusChangeEvent);

        // GotFocus is read by name from the event object; only a loss of focus goes on.
        if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            // Leaving the selector decides how many amount fields apply. Empty zeroes both amounts
            // and shows the second field, and R keeps both amounts and shows the second field. Any
            // other value zeroes and hides the second amount, so one amount remains.
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._amtgler)
            {
                if (Empty(oDCAmtGLER.Buffer))
                {
                    oDCAmount1SLE.Buffer = 0;
                    oDCAmount2SLE.Buffer = 0;

                    oDCAmttoFx.Show();
                    oDCAmount2SLE.Show();
                }
                else if (__Usual.__InexactEquals(oDCAmtGLER.CurrentText, "R"))
                {
                    oDCAmttoFx.Show();
                    oDCAmount2SLE.Show();
                }
                else
                {
                    oDCAmount2SLE.Buffer = 0;

                    oDCAmttoFx.Hide();
                    oDCAmount2SLE.Hide();
                }
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._maildate1sle || (__Symbol)oControl.NameSym == FormFieldSymbols._maildate2sle)
            {
                // Only the field just left is adjusted. Leaving an end date earlier than the start
                // pulls it up to the start, and leaving a start later than the end pulls it back
                // to the end. Example: start on the 10th and end typed as the 5th gives an end on
                // the 10th. Nothing is clamped when the other side is empty.
                if ((__Symbol)oControl.NameSym == FormFieldSymbols._maildate2sle && oDCMailDate2SLE.Buffer < oDCMailDate1SLE.Buffer &&
                        !Empty(oDCMailDate1SLE.Buffer))
                {
                    oDCMailDate2SLE.Buffer = oDCMailDate1SLE.Buffer;
                }
                if ((__Symbol)oControl.NameSym == FormFieldSymbols._maildate1sle && oDCMailDate1SLE.Buffer > oDCMailDate2SLE.Buffer &&
                        !Empty(oDCMailDate2SLE.Buffer))
                {
                    oDCMailDate1SLE.Buffer = oDCMailDate2SLE.Buffer;
                }
            }
            else
            {
                // The date pair uses the same clamping as the mail-date pair, then also controls
                // the period fields on the parent window's TabCont2 tab.
                if ((__Symbol)oControl.NameSym == FormFieldSymbols._date1sle || (__Symbol)oControl.NameSym == FormFieldSymbols._date2sle)
                {
                    if ((__Symbol)oControl.NameSym == FormFieldSymbols._date2sle && oDCDate2SLE.Buffer < oDCDate1SLE.Buffer &&
                            !Empty(oDCDate1SLE.Buffer))
                    {
                        oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
                    }
                    if ((__Symbol)oControl.NameSym == FormFieldSymbols._date1sle && oDCDate1SLE.Buffer > oDCDate2SLE.Buffer &&
                            !Empty(oDCDate2SLE.Buffer))
                    {
                        oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
                    }
                    // With no date at either end, TabCont2's Period1SLE and Period2SLE are zeroed,
                    // PeriodGLER is emptied, and all three are disabled. A date on either side
                    // enables them again without bringing back old values. These members are
                    // reached by name through IVarGet and Send, so renaming them on TabCont2 shows
                    // up only at run time.
                    if (Empty(oDCDate1SLE.Buffer) && Empty(oDCDate2SLE.Buffer))
                    {
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "Period1SLE")), "Buffer", 0);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "Period2SLE")), "Buffer", 0);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "PeriodGLER")), "Buffer", Space(0));
                        Send(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "Period1SLE"), "Disable");
                        Send(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "Period2SLE"), "Disable");
                        Send(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "PeriodGLER"), "Disable");
                    }
                    else
                    {
                        Send(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "Period1SLE"), "Enable");
                        Send(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "Period2SLE"), "Enable");
                        Send(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabCont2")), "PeriodGLER"), "Enable");
                    }
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// nParact selects the mode. 2 clears every criterion and then disables the tab, 0 disables it
    /// and keeps the values, and any other value enables it. Entry-date and time controls are
    /// cleared in mode 2 but are never enabled or disabled here.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        __Usual nParact = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParact, 2))
        {
            // Text fields are cleared with Space(0), numbers with zero, and dates with CToD of
            // blanks, which yields an empty date.
            oDCCode1SLE.Buffer = Space(0);
            oDCCode2SLE.Buffer = Space(0);
            oDCCode3SLE.Buffer = Space(0);
            oDCCode4SLE.Buffer = Space(0);
            oDCCode5SLE.Buffer = Space(0);
            oDCCode6SLE.Buffer = Space(0);
            oDCCode7SLE.Buffer = Space(0);
            oDCMatchAllCBX.Checked = false;
            oDCSkip1CBX.Checked = false;
            oDCSkip2CBX.Checked = false;
            oDCSkip3CBX.Checked = false;
            oDCSkip4CBX.Checked = false;
            oDCSkip5CBX.Checked = false;
            oDCSkip6CBX.Checked = false;
            oDCSkip7CBX.Checked = false;
            oDCExclude1CBX.Checked = false;
            oDCExclude2CBX.Checked = false;
            oDCExclude3CBX.Checked = false;
            oDCExclude4CBX.Checked = false;
            oDCExclude5CBX.Checked = false;
            oDCExclude6CBX.Checked = false;
            oDCExclude7CBX.Checked = false;
            oDCLetrCodeSLE.Buffer = Space(0);
            oDCLetrCodeDSLE.Buffer = Space(0);
            oDCLetrExclCBX.Checked = false;
            oDCLetrSkipCBX.Checked = false;

            oDCAmtGLER.Buffer = Space(0);
            oDCAmount1SLE.Buffer = 0;
            oDCAmount2SLE.Buffer = 0;
            oDCACode1SLE.Buffer = Space(0);
            oDCACode2SLE.Buffer = Space(0);
            oDCACode3SLE.Buffer = Space(0);
            oDCASkip1CBX.Checked = false;
            oDCASkip2CBX.Checked = false;
            oDCASkip3CBX.Checked = false;
            oDCAExclude1CBX.Checked = false;
            oDCAExclude2CBX.Checked = false;
            oDCAExclude3CBX.Checked = false;

            oDCPGYR1SLE.Buffer = Space(0);
            oDCPGYR2SLE.Buffer = Space(0);
            oDCPGYR3SLE.Buffer = Space(0);
            oDCPGYR4SLE.Buffer = Space(0);

            oDCPGYR1DSLE.Buffer = Space(0);
            oDCPGYR2DSLE.Buffer = Space(0);
            oDCPGYR3DSLE.Buffer = Space(0);
            oDCPGYR4DSLE.Buffer = Space(0);

            oDCPgSkip1CBX.Checked = false;
            oDCPgSkip2CBX.Checked = false;
            oDCPgSkip3CBX.Checked = false;
            oDCPgSkip4CBX.Checked = false;
            oDCPgExclude1CBX.Checked = false;
            oDCPgExclude2CBX.Checked = false;
            oDCPgExclude3CBX.Checked = false;
            oDCPgExclude4CBX.Checked = false;

            oDCCat1SLE.Buffer = Space(0);
            oDCCat2SLE.Buffer = Space(0);
            oDCCat3SLE.Buffer = Space(0);
            oDCCat4SLE.Buffer = Space(0);
            oDCCat1DSLE.Buffer = Space(0);
            oDCCat2DSLE.Buffer = Space(0);
            oDCCat3DSLE.Buffer = Space(0);
            oDCCat4DSLE.Buffer = Space(0);
            oDCCatSkip1CBX.Checked = false;
            oDCCatSkip2CBX.Checked = false;
            oDCCatSkip3CBX.Checked = false;
            oDCCatSkip4CBX.Checked = false;
            oDCCatExclude1CBX.Checked = false;
            oDCCatExclude2CBX.Checked = false;
            oDCCatExclude3CBX.Checked = false;
            oDCCatExclude4CBX.Checked = false;
            oDCDate1SLE.Buffer = CToD(Space(10));
            oDCDate2SLE.Buffer = CToD(Space(10));
            oDCDateSkipCBX.Checked = false;
            oDCDateExcludeCBX.Checked = false;
            oDCMailDate1SLE.Buffer = CToD(Space(10));
            oDCMailDate2SLE.Buffer = CToD(Space(10));
            oDCMailDateSkipCBX.Checked = false;
            oDCMailDateExcludeCBX.Checked = false;
            oDCEntryDate1SLE.Buffer = CToD(Space(10));
            oDCEntryDate2SLE.Buffer = CToD(Space(10));
            // The start time picker is reset to the start of the day and the end time picker to
            // the end of the day.
            oDCEntryTime1SLE.SelectedTime = "0:00 AM";
            oDCEntryTime2SLE.SelectedTime = "23:59:59";
        }

        // Mode 2 reaches this branch after clearing. The description controls of the account, PGYR
        // and category rows are disabled along with their fields.
        if (__Usual.__InexactEquals(nParact, 0) || __Usual.__InexactEquals(nParact, 2))
        {
            oDCMatchAllCBX.Disable();
            oDCCode1SLE.Disable();
            oDCCode2SLE.Disable();
            oDCCode3SLE.Disable();
            oDCCode4SLE.Disable();
            oDCCode5SLE.Disable();
            oDCCode6SLE.Disable();
            oDCCode7SLE.Disable();
            oDCSkip1CBX.Disable();
            oDCSkip2CBX.Disable();
            oDCSkip3CBX.Disable();
            oDCSkip4CBX.Disable();
            oDCSkip5CBX.Disable();
            oDCSkip6CBX.Disable();
            oDCSkip7CBX.Disable();
            oDCExclude1CBX.Disable();
            oDCExclude2CBX.Disable();
            oDCExclude3CBX.Disable();
            oDCExclude4CBX.Disable();
            oDCExclude5CBX.Disable();
            oDCExclude6CBX.Disable();
            oDCExclude7CBX.Disable();

            oDCLetrCodeSLE.Disable();
            oDCLetrExclCBX.Disable();
            oDCLetrSkipCBX.Disable();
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

            oDCPGYR1SLE.Disable();
            oDCPGYR2SLE.Disable();
            oDCPGYR3SLE.Disable();
            oDCPGYR4SLE.Disable();

            oDCPGYR1DSLE.Disable();
            oDCPGYR2DSLE.Disable();
            oDCPGYR3DSLE.Disable();
            oDCPGYR4DSLE.Disable();

            oDCPgSkip1CBX.Disable();
            oDCPgSkip2CBX.Disable();
            oDCPgSkip3CBX.Disable();
            oDCPgSkip4CBX.Disable();
            oDCPgExclude1CBX.Disable();
            oDCPgExclude2CBX.Disable();
            oDCPgExclude3CBX.Disable();
            oDCPgExclude4CBX.Disable();

            oDCCat1SLE.Disable();
            oDCCat2SLE.Disable();
            oDCCat3SLE.Disable();
            oDCCat4SLE.Disable();

            oDCCat1DSLE.Disable();
            oDCCat2DSLE.Disable();
            oDCCat3DSLE.Disable();
            oDCCat4DSLE.Disable();

            oDCCatSkip1CBX.Disable();
            oDCCatSkip2CBX.Disable();
            oDCCatSkip3CBX.Disable();
            oDCCatSkip4CBX.Disable();
            oDCCatExclude1CBX.Disable();
            oDCCatExclude2CBX.Disable();
            oDCCatExclude3CBX.Disable();
            oDCCatExclude4CBX.Disable();
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCDateSkipCBX.Disable();
            oDCDateExcludeCBX.Disable();
            oDCMailDate1SLE.Disable();
            oDCMailDate2SLE.Disable();
            oDCMailDateSkipCBX.Disable();
            oDCMailDateExcludeCBX.Disable();
        }
        else
        {
            // This branch enables the code rows' skip and exclude boxes directly. For account,
            // PGYR and category rows it enables only the fields and description controls; PostInit
            // linked their boxes to those fields through SkipCBX and ExclCBX. Enabling MatchAll
            // does not show it; EditChange controls its visibility.
            oDCMatchAllCBX.Enable();
            oDCCode1SLE.Enable();
            oDCCode2SLE.Enable();
            oDCCode3SLE.Enable();
            oDCCode4SLE.Enable();
            oDCCode5SLE.Enable();
            oDCCode6SLE.Enable();
            oDCCode7SLE.Enable();
            oDCSkip1CBX.Enable();
            oDCSkip2CBX.Enable();
            oDCSkip3CBX.Enable();
            oDCSkip4CBX.Enable();
            oDCSkip5CBX.Enable();
            oDCSkip6CBX.Enable();
            oDCSkip7CBX.Enable();
            oDCExclude1CBX.Enable();
            oDCExclude2CBX.Enable();
            oDCExclude3CBX.Enable();
            oDCExclude4CBX.Enable();
            oDCExclude5CBX.Enable();
            oDCExclude6CBX.Enable();
            oDCExclude7CBX.Enable();

            oDCLetrCodeSLE.Enable();
            oDCLetrExclCBX.Enable();
            oDCLetrSkipCBX.Enable();
            oDCAmtGLER.Enable();
            oDCAmount1SLE.Enable();
            oDCAmount2SLE.Enable();
            oDCACode1SLE.Enable();
            oDCACode2SLE.Enable();
            oDCACode3SLE.Enable();
            oDCACode1DSLE.Enable();
            oDCACode2DSLE.Enable();
            oDCACode3DSLE.Enable();
            oDCPGYR1SLE.Enable();
            oDCPGYR2SLE.Enable();
            oDCPGYR3SLE.Enable();
            oDCPGYR4SLE.Enable();

            oDCPGYR1DSLE.Enable();
            oDCPGYR2DSLE.Enable();
            oDCPGYR3DSLE.Enable();
            oDCPGYR4DSLE.Enable();

            oDCCat1SLE.Enable();
            oDCCat2SLE.Enable();
            oDCCat3SLE.Enable();
            oDCCat4SLE.Enable();

            oDCCat1DSLE.Enable();
            oDCCat2DSLE.Enable();
            oDCCat3DSLE.Enable();
            oDCCat4DSLE.Enable();
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCDateSkipCBX.Enable();
            oDCDateExcludeCBX.Enable();
            oDCMailDate1SLE.Enable();
            oDCMailDate2SLE.Enable();
            oDCMailDateSkipCBX.Enable();
            oDCMailDateExcludeCBX.Enable();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Wires the tab once its controls exist. Each code field of every group gets its description
    /// control, skip box and exclude box through DescControl, SkipCBX and ExclCBX, and those boxes
    /// start disabled. Most controls then get the parent window's FxHelp as ParentFx, and the entry
    /// time pickers get their format and full-day defaults. The method reads oParentWD, so the
    /// parent must be set before it runs.
    /// </summary>
    public override __Usual PostInit(params __Usual[] x)
    {
        // Gives each code field the control that shows its description; the same pattern repeats
        // for the letter, account, PGYR and category groups below.
        oDCCode1SLE.DescControl = new __Usual((object)oDCCode1DSLE);
        oDCCode2SLE.DescControl = new __Usual((object)oDCCode2DSLE);
        oDCCode3SLE.DescControl = new __Usual((object)oDCCode3DSLE);
        oDCCode4SLE.DescControl = new __Usual((object)oDCCode4DSLE);
        oDCCode5SLE.DescControl = new __Usual((object)oDCCode5DSLE);
        oDCCode6SLE.DescControl = new __Usual((object)oDCCode6DSLE);
        oDCCode7SLE.DescControl = new __Usual((object)oDCCode7DSLE);
        oDCCode1SLE.SkipCBX = new __Usual((object)oDCSkip1CBX);
        oDCCode2SLE.SkipCBX = new __Usual((object)oDCSkip2CBX);
        oDCCode3SLE.SkipCBX = new __Usual((object)oDCSkip3CBX);
        oDCCode4SLE.SkipCBX = new __Usual((object)oDCSkip4CBX);
        oDCCode5SLE.SkipCBX = new __Usual((object)oDCSkip5CBX);
        oDCCode6SLE.SkipCBX = new __Usual((object)oDCSkip6CBX);
        oDCCode7SLE.SkipCBX = new __Usual((object)oDCSkip7CBX);
        oDCCode1SLE.ExclCBX = new __Usual((object)oDCExclude1CBX);
        oDCCode2SLE.ExclCBX = new __Usual((object)oDCExclude2CBX);
        oDCCode3SLE.ExclCBX = new __Usual((object)oDCExclude3CBX);
        oDCCode4SLE.ExclCBX = new __Usual((object)oDCExclude4CBX);
        oDCCode5SLE.ExclCBX = new __Usual((object)oDCExclude5CBX);
        oDCCode6SLE.ExclCBX = new __Usual((object)oDCExclude6CBX);
        oDCCode7SLE.ExclCBX = new __Usual((object)oDCExclude7CBX);

        // The skip and exclude boxes start disabled, whatever text is already in the linked code
        // field.
        oDCSkip1CBX.Disable();
        oDCSkip2CBX.Disable();
        oDCSkip3CBX.Disable();
        oDCSkip4CBX.Disable();
        oDCSkip5CBX.Disable();
        oDCSkip6CBX.Disable();
        oDCSkip7CBX.Disable();
        oDCExclude1CBX.Disable();
        oDCExclude2CBX.Disable();
        oDCExclude3CBX.Disable();
        oDCExclude4CBX.Disable();
        oDCExclude5CBX.Disable();
        oDCExclude6CBX.Disable();
        oDCExclude7CBX.Disable();

        // The letter code is linked the same way as a single numbered row.
        oDCLetrCodeSLE.DescControl = new __Usual((object)oDCLetrCodeDSLE);
        oDCLetrCodeSLE.ExclCBX = new __Usual((object)oDCLetrExclCBX);
        oDCLetrCodeSLE.SkipCBX = new __Usual((object)oDCLetrSkipCBX);
        oDCLetrExclCBX.Disable();
        oDCLetrSkipCBX.Disable();

        oDCACode1SLE.DescControl = new __Usual((object)oDCACode1DSLE);
        oDCACode2SLE.DescControl = new __Usual((object)oDCACode2DSLE);
        oDCACode3SLE.DescControl = new __Usual((object)oDCACode3DSLE);
        oDCACode1SLE.SkipCBX = new __Usual((object)oDCASkip1CBX);
        oDCACode2SLE.SkipCBX = new __Usual((object)oDCASkip2CBX);
        oDCACode3SLE.SkipCBX = new __Usual((object)oDCASkip3CBX);

        oDCACode1SLE.ExclCBX = new __Usual((object)oDCAExclude1CBX);
        oDCACode2SLE.ExclCBX = new __Usual((object)oDCAExclude2CBX);
        oDCACode3SLE.ExclCBX = new __Usual((object)oDCAExclude3CBX);
        oDCASkip1CBX.Disable();
        oDCASkip2CBX.Disable();
        oDCASkip3CBX.Disable();
        oDCAExclude1CBX.Disable();
        oDCAExclude2CBX.Disable();
        oDCAExclude3CBX.Disable();

        oDCPGYR1SLE.DescControl = new __Usual((object)oDCPGYR1DSLE);
        oDCPGYR2SLE.DescControl = new __Usual((object)oDCPGYR2DSLE);
        oDCPGYR3SLE.DescControl = new __Usual((object)oDCPGYR3DSLE);
        oDCPGYR4SLE.DescControl = new __Usual((object)oDCPGYR4DSLE);
        oDCPGYR1SLE.SkipCBX = new __Usual((object)oDCPgSkip1CBX);
        oDCPGYR2SLE.SkipCBX = new __Usual((object)oDCPgSkip2CBX);
        oDCPGYR3SLE.SkipCBX = new __Usual((object)oDCPgSkip3CBX);
        oDCPGYR4SLE.SkipCBX = new __Usual((object)oDCPgSkip4CBX);
        oDCPGYR1SLE.ExclCBX = new __Usual((object)oDCPgExclude1CBX);
        oDCPGYR2SLE.ExclCBX = new __Usual((object)oDCPgExclude2CBX);
        oDCPGYR3SLE.ExclCBX = new __Usual((object)oDCPgExclude3CBX);
        oDCPGYR4SLE.ExclCBX = new __Usual((object)oDCPgExclude4CBX);
        oDCPgSkip1CBX.Disable();
        oDCPgSkip2CBX.Disable();
        oDCPgSkip3CBX.Disable();
        oDCPgSkip4CBX.Disable();
        oDCPgExclude1CBX.Disable();
        oDCPgExclude2CBX.Disable();
        oDCPgExclude3CBX.Disable();
        oDCPgExclude4CBX.Disable();

        oDCCat1SLE.DescControl = new __Usual((object)oDCCat1DSLE);
        oDCCat2SLE.DescControl = new __Usual((object)oDCCat2DSLE);
        oDCCat3SLE.DescControl = new __Usual((object)oDCCat3DSLE);
        oDCCat4SLE.DescControl = new __Usual((object)oDCCat4DSLE);
        oDCCat1SLE.SkipCBX = new __Usual((object)oDCCatSkip1CBX);
        oDCCat2SLE.SkipCBX = new __Usual((object)oDCCatSkip2CBX);
        oDCCat3SLE.SkipCBX = new __Usual((object)oDCCatSkip3CBX);
        oDCCat4SLE.SkipCBX = new __Usual((object)oDCCatSkip4CBX);
        oDCCat1SLE.ExclCBX = new __Usual((object)oDCCatExclude1CBX);
        oDCCat2SLE.ExclCBX = new __Usual((object)oDCCatExclude2CBX);
        oDCCat3SLE.ExclCBX = new __Usual((object)oDCCatExclude3CBX);
        oDCCat4SLE.ExclCBX = new __Usual((object)oDCCatExclude4CBX);
        oDCCatSkip1CBX.Disable();
        oDCCatSkip2CBX.Disable();
        oDCCatSkip3CBX.Disable();
        oDCCatSkip4CBX.Disable();
        oDCCatExclude1CBX.Disable();
        oDCCatExclude2CBX.Disable();
        oDCCatExclude3CBX.Disable();
        oDCCatExclude4CBX.Disable();
        // The date range's skip and exclude boxes also start disabled; the mail-date boxes are not
        // changed here.
        oDCDateSkipCBX.Disable();
        oDCDateExcludeCBX.Disable();

        // FxHelp is looked up by name on the parent window for each assignment, and all the listed
        // controls get that same value.
        oDCACode1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCACode1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCACode2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCACode2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCACode3DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCACode3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCDate1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCDate2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCAmount1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCAmount2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCAmtGLER.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCode1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCode1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCode2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCode2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCode3DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCode3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCode4DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCode4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCode5DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCode5SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCode6DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCode6SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCode7DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCode7SLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCLetrCodeSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCLetrCodeDSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCDate1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCDate2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCDateSkipCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCDateExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCCat1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCat1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCat2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCat2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCat3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCat3DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCat4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCCat4DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

        oDCPGYR1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCPGYR1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCPGYR2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCPGYR2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCPGYR3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCPGYR3DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCPGYR4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCPGYR4DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCMailDate1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCMailDate2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCMailDateSkipCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCMailDateExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
        // Both pickers show hours, minutes and AM/PM and start at the first and last second of the
        // day. An entry-date range with no time chosen therefore covers whole days.
        oDCEntryTime1SLE.Format = "h:mm tt";
        oDCEntryTime2SLE.Format = "h:mm tt";
        oDCEntryTime1SLE.SelectedTime = "00:00:00";
        oDCEntryTime2SLE.SelectedTime = "23:59:59";
        oDCEntryDate1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCEntryDate2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCEntryTime1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        oDCEntryTime2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
        return __Usual._NIL;
    }

    /// <summary>
    /// Decides whether this tab holds any criterion and records it on the parent window, then turns
    /// single-date ranges into one-day ranges. The checks form an else-if chain, so the first
    /// filled group sets sDonor to 1 and the rest are skipped. This method only ever sets sDonor to
    /// 1, never back to 0, and it always returns true.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] x)
    {
        // Joining the seven texts and testing Empty once means any one non-blank code counts;
        // texts made only of blanks still count as empty.
        if (!Empty(oDCCode1SLE.CurrentText + oDCCode2SLE.CurrentText + oDCCode3SLE.CurrentText +
            oDCCode4SLE.CurrentText + oDCCode5SLE.CurrentText + oDCCode6SLE.CurrentText + oDCCode7SLE.CurrentText))
        {
            IVarPut(oParentWD, "sDonor", 1);
        }
        else if (!Empty(oDCCat1SLE.CurrentText + oDCCat2SLE.CurrentText + oDCCat3SLE.CurrentText + oDCCat4SLE.CurrentText))
        {
            IVarPut(oParentWD, "sDonor", 1);
        }
        else if (!Empty(oDCLetrCodeSLE.CurrentText))
        {
            IVarPut(oParentWD, "sDonor", 1);
        }
        else if (!Empty(oDCPGYR1SLE.CurrentText + oDCPGYR2SLE.CurrentText + oDCPGYR3SLE.CurrentText + oDCPGYR4SLE.CurrentText))
        {
            IVarPut(oParentWD, "sDonor", 1);
        }
        else if (!(Empty(oDCDate1SLE.Buffer) && Empty(oDCDate2SLE.Buffer) &&
                   Empty(oDCMailDate1SLE.Buffer) && Empty(oDCMailDate2SLE.Buffer) &&
                   Empty(oDCEntryDate1SLE.Buffer) && Empty(oDCEntryDate2SLE.Buffer)))
        {
            IVarPut(oParentWD, "sDonor", 1);
        }
        else if (!Empty(oDCAmtGLER.Buffer + oDCACode1SLE.Buffer + oDCACode2SLE.Buffer + oDCACode3SLE.Buffer))
        {
            IVarPut(oParentWD, "sDonor", 1);
        }

        // A start date with no end becomes a one-day range by copying the start into the end.
        // Example: a start on the 3rd with a blank end becomes the 3rd to the 3rd. An end date
        // with no start is left as it is.
        if (Empty(oDCDate2SLE.Buffer) && !Empty(oDCDate1SLE.Buffer))
        {
            oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
        }
        if (Empty(oDCEntryDate2SLE.Buffer) && !Empty(oDCEntryDate1SLE.Buffer))
        {
            oDCEntryDate2SLE.Buffer = oDCEntryDate1SLE.Buffer;
        }
        if (Empty(oDCMailDate2SLE.Buffer) && !Empty(oDCMailDate1SLE.Buffer))
        {
            oDCMailDate2SLE.Buffer = oDCMailDate1SLE.Buffer;
        }

        // Links this tab to AllDonorCBX on the parent's TabSearch tab. If that box is checked and
        // sDonor is already 1, the box is unchecked. If it is checked and sDonor is not 1, sDonor
        // is set to 1. Either way, a checked box ends with sDonor at 1.
        if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabSearch")), "AllDonorCBX")), "Checked"), true))
        {
            if (__Usual.__InexactEquals(IVarGet(oParentWD, "sDonor"), 1))
            {
                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabSearch")), "AllDonorCBX")), "Checked", false);
            }
            else
            {
                IVarPut(oParentWD, "sDonor", 1);
            }
        }
        // Always reports success; the method's effects are the changes to sDonor, the end dates
        // and AllDonorCBX above.
        return true;
    }

    //================================================================
    /** @docpublic TabCont1:ACode1DSLE */
    public virtual __Usual ACode1DSLE { get { __Usual o = new __Usual((object)oDCACode1DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:ACode1SLE */
    public virtual __Usual ACode1SLE { get { __Usual o = new __Usual((object)oDCACode1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:ACode2DSLE */
    public virtual __Usual ACode2DSLE { get { __Usual o = new __Usual((object)oDCACode2DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:ACode2SLE */
    public virtual __Usual ACode2SLE { get { __Usual o = new __Usual((object)oDCACode2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:ACode3DSLE */
    public virtual __Usual ACode3DSLE { get { __Usual o = new __Usual((object)oDCACode3DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:ACode3SLE */
    public virtual __Usual ACode3SLE { get { __Usual o = new __Usual((object)oDCACode3SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:AExclude1CBX */
    public virtual __Usual AExclude1CBX { get { __Usual o = new __Usual((object)oDCAExclude1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:AExclude2CBX */
    public virtual __Usual AExclude2CBX { get { __Usual o = new __Usual((object)oDCAExclude2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:AExclude3CBX */
    public virtual __Usual AExclude3CBX { get { __Usual o = new __Usual((object)oDCAExclude3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Amount1SLE */
    public virtual __Usual Amount1SLE { get { __Usual o = new __Usual((object)oDCAmount1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Amount2SLE */
    public virtual __Usual Amount2SLE { get { __Usual o = new __Usual((object)oDCAmount2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:AmtGLER */
    public virtual __Usual AmtGLER { get { __Usual o = new __Usual((object)oDCAmtGLER); return o; } }
    //================================================================
    /** @docpublic TabCont1:ASkip1CBX */
    public virtual __Usual ASkip1CBX { get { __Usual o = new __Usual((object)oDCASkip1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:ASkip2CBX */
    public virtual __Usual ASkip2CBX { get { __Usual o = new __Usual((object)oDCASkip2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:ASkip3CBX */
    public virtual __Usual ASkip3CBX { get { __Usual o = new __Usual((object)oDCASkip3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Cat1SLE */
    public virtual __Usual Cat1SLE { get { __Usual o = new __Usual((object)oDCCat1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Cat2SLE */
    public virtual __Usual Cat2SLE { get { __Usual o = new __Usual((object)oDCCat2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Cat3SLE */
    public virtual __Usual Cat3SLE { get { __Usual o = new __Usual((object)oDCCat3SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Cat4SLE */
    public virtual __Usual Cat4SLE { get { __Usual o = new __Usual((object)oDCCat4SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatExclude1CBX */
    public virtual __Usual CatExclude1CBX { get { __Usual o = new __Usual((object)oDCCatExclude1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatExclude2CBX */
    public virtual __Usual CatExclude2CBX { get { __Usual o = new __Usual((object)oDCCatExclude2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatExclude3CBX */
    public virtual __Usual CatExclude3CBX { get { __Usual o = new __Usual((object)oDCCatExclude3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatExclude4CBX */
    public virtual __Usual CatExclude4CBX { get { __Usual o = new __Usual((object)oDCCatExclude4CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatSkip1CBX */
    public virtual __Usual CatSkip1CBX { get { __Usual o = new __Usual((object)oDCCatSkip1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatSkip2CBX */
    public virtual __Usual CatSkip2CBX { get { __Usual o = new __Usual((object)oDCCatSkip2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatSkip3CBX */
    public virtual __Usual CatSkip3CBX { get { __Usual o = new __Usual((object)oDCCatSkip3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:CatSkip4CBX */
    public virtual __Usual CatSkip4CBX { get { __Usual o = new __Usual((object)oDCCatSkip4CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code1DSLE */
    public virtual __Usual Code1DSLE { get { __Usual o = new __Usual((object)oDCCode1DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code1SLE */
    public virtual __Usual Code1SLE { get { __Usual o = new __Usual((object)oDCCode1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code2DSLE */
    public virtual __Usual Code2DSLE { get { __Usual o = new __Usual((object)oDCCode2DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code2SLE */
    public virtual __Usual Code2SLE { get { __Usual o = new __Usual((object)oDCCode2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code3DSLE */
    public virtual __Usual Code3DSLE { get { __Usual o = new __Usual((object)oDCCode3DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code3SLE */
    public virtual __Usual Code3SLE { get { __Usual o = new __Usual((object)oDCCode3SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code4DSLE */
    public virtual __Usual Code4DSLE { get { __Usual o = new __Usual((object)oDCCode4DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code4SLE */
    public virtual __Usual Code4SLE { get { __Usual o = new __Usual((object)oDCCode4SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code5DSLE */
    public virtual __Usual Code5DSLE { get { __Usual o = new __Usual((object)oDCCode5DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code5SLE */
    public virtual __Usual Code5SLE { get { __Usual o = new __Usual((object)oDCCode5SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code6DSLE */
    public virtual __Usual Code6DSLE { get { __Usual o = new __Usual((object)oDCCode6DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code6SLE */
    public virtual __Usual Code6SLE { get { __Usual o = new __Usual((object)oDCCode6SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code7DSLE */
    public virtual __Usual Code7DSLE { get { __Usual o = new __Usual((object)oDCCode7DSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Code7SLE */
    public virtual __Usual Code7SLE { get { __Usual o = new __Usual((object)oDCCode7SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Date1SLE */
    public virtual __Usual Date1SLE { get { __Usual o = new __Usual((object)oDCDate1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Date2SLE */
    public virtual __Usual Date2SLE { get { __Usual o = new __Usual((object)oDCDate2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:MailDate1SLE */
    public virtual __Usual MailDate1SLE { get { __Usual o = new __Usual((object)oDCMailDate1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:MailDate2SLE */
    public virtual __Usual MailDate2SLE { get { __Usual o = new __Usual((object)oDCMailDate2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:DateExcludeCBX */
    public virtual __Usual DateExcludeCBX { get { __Usual o = new __Usual((object)oDCDateExcludeCBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:MailDateExcludeCBX */
    public virtual __Usual MailDateExcludeCBX { get { __Usual o = new __Usual((object)oDCMailDateExcludeCBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:DateSkipCBX */
    public virtual __Usual DateSkipCBX { get { __Usual o = new __Usual((object)oDCDateSkipCBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:MailDateSkipCBX */
    public virtual __Usual MailDateSkipCBX { get { __Usual o = new __Usual((object)oDCMailDateSkipCBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:EntryDate1SLE */
    public virtual __Usual EntryDate1SLE { get { __Usual o = new __Usual((object)oDCEntryDate1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:EntryDate2SLE */
    public virtual __Usual EntryDate2SLE { get { __Usual o = new __Usual((object)oDCEntryDate2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:EntryTime1SLE */
    public virtual __Usual EntryTime1SLE { get { __Usual o = new __Usual((object)oDCEntryTime1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:EntryTime2SLE */
    public virtual __Usual EntryTime2SLE { get { __Usual o = new __Usual((object)oDCEntryTime2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Exclude1CBX */
    public virtual __Usual Exclude1CBX { get { __Usual o = new __Usual((object)oDCExclude1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Exclude2CBX */
    public virtual __Usual Exclude2CBX { get { __Usual o = new __Usual((object)oDCExclude2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Exclude3CBX */
    public virtual __Usual Exclude3CBX { get { __Usual o = new __Usual((object)oDCExclude3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Exclude4CBX */
    public virtual __Usual Exclude4CBX { get { __Usual o = new __Usual((object)oDCExclude4CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Exclude5CBX */
    public virtual __Usual Exclude5CBX { get { __Usual o = new __Usual((object)oDCExclude5CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Exclude6CBX */
    public virtual __Usual Exclude6CBX { get { __Usual o = new __Usual((object)oDCExclude6CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Exclude7CBX */
    public virtual __Usual Exclude7CBX { get { __Usual o = new __Usual((object)oDCExclude7CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:LetrCodedSLE */
    public virtual __Usual LetrCodedSLE { get { __Usual o = new __Usual((object)oDCLetrCodeDSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:LetrCodeSLE */
    public virtual __Usual LetrCodeSLE { get { __Usual o = new __Usual((object)oDCLetrCodeSLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:LetrExclCBX */
    public virtual __Usual LetrExclCBX { get { __Usual o = new __Usual((object)oDCLetrExclCBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:LetrSkipCBX */
    public virtual __Usual LetrSkipCBX { get { __Usual o = new __Usual((object)oDCLetrSkipCBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:MatchAllCBX */
    public virtual __Usual MatchAllCBX { get { __Usual o = new __Usual((object)oDCMatchAllCBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgExclude1CBX */
    public virtual __Usual PgExclude1CBX { get { __Usual o = new __Usual((object)oDCPgExclude1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgExclude2CBX */
    public virtual __Usual PgExclude2CBX { get { __Usual o = new __Usual((object)oDCPgExclude2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgExclude3CBX */
    public virtual __Usual PgExclude3CBX { get { __Usual o = new __Usual((object)oDCPgExclude3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgExclude4CBX */
    public virtual __Usual PgExclude4CBX { get { __Usual o = new __Usual((object)oDCPgExclude4CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgSkip1CBX */
    public virtual __Usual PgSkip1CBX { get { __Usual o = new __Usual((object)oDCPgSkip1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgSkip2CBX */
    public virtual __Usual PgSkip2CBX { get { __Usual o = new __Usual((object)oDCPgSkip2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgSkip3CBX */
    public virtual __Usual PgSkip3CBX { get { __Usual o = new __Usual((object)oDCPgSkip3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PgSkip4CBX */
    public virtual __Usual PgSkip4CBX { get { __Usual o = new __Usual((object)oDCPgSkip4CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:PGYR1SLE */
    public virtual __Usual PGYR1SLE { get { __Usual o = new __Usual((object)oDCPGYR1SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:PGYR2SLE */
    public virtual __Usual PGYR2SLE { get { __Usual o = new __Usual((object)oDCPGYR2SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:PGYR3SLE */
    public virtual __Usual PGYR3SLE { get { __Usual o = new __Usual((object)oDCPGYR3SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:PGYR4SLE */
    public virtual __Usual PGYR4SLE { get { __Usual o = new __Usual((object)oDCPGYR4SLE); return o; } }
    //================================================================
    /** @docpublic TabCont1:Skip1CBX */
    public virtual __Usual Skip1CBX { get { __Usual o = new __Usual((object)oDCSkip1CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Skip2CBX */
    public virtual __Usual Skip2CBX { get { __Usual o = new __Usual((object)oDCSkip2CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Skip3CBX */
    public virtual __Usual Skip3CBX { get { __Usual o = new __Usual((object)oDCSkip3CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Skip4CBX */
    public virtual __Usual Skip4CBX { get { __Usual o = new __Usual((object)oDCSkip4CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Skip5CBX */
    public virtual __Usual Skip5CBX { get { __Usual o = new __Usual((object)oDCSkip5CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Skip6CBX */
    public virtual __Usual Skip6CBX { get { __Usual o = new __Usual((object)oDCSkip6CBX); return o; } }
    //================================================================
    /** @docpublic TabCont1:Skip7CBX */
    public virtual __Usual Skip7CBX { get { __Usual o = new __Usual((object)oDCSkip7CBX); return o; } }
}
