/*
 * Collects search criteria on one tab: up to twelve codes, each with skip and exclude flags, plus
 * ranges for a general date, mail date, first and last dates, and entry date and time. SaveParams
 * turns the tab into one string. Each block passes a tag, its values and the string built so far
 * to SaveVars or SaveDates, and FillParams reads the same tags back into the controls. PostInit
 * links each code entry to its row's description, skip and exclude controls, and
 * EnableDisableControls clears, disables or enables the whole set. Event handlers keep each skip
 * and exclude pair apart, show or hide the match-all box and the time pickers, and keep the
 * general date pair in order. XValidFields marks the parent window when any criterion is present.
 */
using System;
using System.Linq;
using XSharp;

public partial class TabVoter : XSearchTab
{
    protected XFixedText10 oDCDateFromFx;
    /// <summary>
    /// First of twelve code rows. Every row N has an entry field oDCCodeNSLE, a description control
    /// oDCCodeNDSLE, a box SkipNBox and a box oDCExcludeNCBX. The methods below handle rows 1 to 12
    /// one after another in the same order, so a new row has to be added to each of them by hand.
    /// </summary>
    protected XContactSLE oDCCode1SLE;
    protected XDescControl oDCCode1DSLE;
    protected XCheckBox Skip1Box;
    protected XCheckBox oDCExclude1CBX;
    protected XContactSLE oDCCode2SLE;
    protected XDescControl oDCCode2DSLE;
    protected XCheckBox Skip2Box;
    protected XCheckBox oDCExclude2CBX;
    protected XContactSLE oDCCode3SLE;
    protected XDescControl oDCCode3DSLE;
    protected XCheckBox Skip3Box;
    protected XCheckBox oDCExclude3CBX;
    protected XContactSLE oDCCode4SLE;
    protected XDescControl oDCCode4DSLE;
    protected XCheckBox Skip4Box;
    protected XCheckBox oDCExclude4CBX;
    protected XContactSLE oDCCode5SLE;
    protected XDescControl oDCCode5DSLE;
    protected XCheckBox Skip5Box;
    protected XCheckBox oDCExclude5CBX;
    protected XContactSLE oDCCode6SLE;
    protected XDescControl oDCCode6DSLE;
    protected XCheckBox Skip6Box;
    protected XCheckBox oDCExclude6CBX;
    protected XContactSLE oDCCode7SLE;
    protected XDescControl oDCCode7DSLE;
    protected XCheckBox Skip7Box;
    protected XCheckBox oDCExclude7CBX;
    protected XContactSLE oDCCode8SLE;
    protected XDescControl oDCCode8DSLE;
    protected XCheckBox Skip8Box;
    protected XCheckBox oDCExclude8CBX;
    protected XContactSLE oDCCode9SLE;
    protected XDescControl oDCCode9DSLE;
    protected XCheckBox Skip9Box;
    protected XCheckBox oDCExclude9CBX;
    protected XContactSLE oDCCode10SLE;
    protected XDescControl oDCCode10DSLE;
    protected XCheckBox Skip10Box;
    protected XCheckBox oDCExclude10CBX;
    protected XContactSLE oDCCode11SLE;
    protected XDescControl oDCCode11DSLE;
    protected XCheckBox Skip11Box;
    protected XCheckBox oDCExclude11CBX;
    protected XContactSLE oDCCode12SLE;
    protected XDescControl oDCCode12DSLE;
    protected XCheckBox Skip12Box;
    protected XCheckBox oDCExclude12CBX;
    /// <summary>
    /// Match-all flag. EditChange shows it only while more than one code row is filled, and
    /// SaveParams stores it under the MTCH tag.
    /// </summary>
    protected XCheckBox oDCMatchAllCBX;
    protected XFixedText10 SkipLabel;
    protected XFixedText10 oDCExcludeFx;
    protected XGroupBox oDCCodeGB;
    /// <summary>
    /// From and to bounds of the general date range. They are saved together with their skip and
    /// exclude flags under the DATE tag.
    /// </summary>
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    /// <summary>
    /// Skip and exclude flags for the general date range. ButtonClick clears one whenever the other
    /// is checked by a click.
    /// </summary>
    protected XCheckBox10 oDCDateSkipCBX;
    protected XCheckBox10 oDCDateExcludeCBX;
    protected XFixedText10 oDCDateToFx;
    protected XGroupBox oDCDatesGB;
    /// <summary>
    /// After and before bounds, saved separately under the FDT1 and FDT2 tags as single strings.
    /// </summary>
    protected XDateSLE oDCFDateAfterSLE;
    protected XDateSLE oDCFDateBeforeSLE;
    protected XFixedText10 oDCFirstAfterFx;
    protected XFixedText10 oDCFirstBeforeFx;
    protected XGroupBox FirstGroup;
    /// <summary>
    /// After and before bounds, saved under the LDT1 and LDT2 tags in the same single-string form
    /// as the FDT pair.
    /// </summary>
    protected XDateSLE oDCLDateAfterSLE;
    protected XDateSLE oDCLDateBeforeSLE;
    protected XFixedText10 oDCLastAfterFx;
    protected XFixedText10 oDCLastBeforeFx;
    protected XGroupBox oDCLastGB;
    /// <summary>
    /// Entry date range. Each bound has a time picker and label that EditChange shows only while
    /// the typed text converts to a real date. Neither the dates nor the times are written by
    /// SaveParams.
    /// </summary>
    protected XDateSLE oDCEntryDate1SLE;
    protected XDateTimePicker oDCEntryTime1SLE;
    protected XDateSLE oDCEntryDate2SLE;
    protected XDateTimePicker oDCEntryTime2SLE;
    protected VO.FixedText At1Label;
    protected VO.FixedText At2Label;
    protected VO.FixedText ToLabel;
    protected XGroupBox oDCEntryDateGB;
    /// <summary>
    /// Mail date range. It has its own skip and exclude flags and is saved under the MDAT tag with
    /// the same layout as DATE.
    /// </summary>
    protected XDateSLE oDCMailDate1SLE;
    protected XDateSLE oDCMailDate2SLE;
    protected XCheckBox10 oDCMailDateSkipCBX;
    protected XCheckBox10 oDCMailDateExcludeCBX;
    protected XFixedText10 oDCMailDateFromFx;
    protected XFixedText10 oDCMailDateToFx;
    protected XGroupBox oDCMailDateGB;

    /// <summary>
    /// Number of non-blank code entries found at the last recount in EditChange. The field is
    /// static, so one value is shared by every TabVoter instance, and each recount overwrites it
    /// using only that tab's own twelve fields.
    /// </summary>
    internal static ushort FilledCodeCount;

    /// <summary>
    /// Restores the controls from a parameter string that uses the same tags SaveParams writes.
    /// XSearchLn2Arr splits the string into entries. Each entry has a four-character tag at
    /// characters 2 to 5 and its value from character 7 on. Unknown tags fall through every branch
    /// and are ignored. Controls whose tag is absent keep their current values, so a caller wanting
    /// a blank tab has to clear it first, for example with EnableDisableControls(2).
    /// </summary>
    public virtual __Usual FillParams(string cFieldStr)
    {
        string cFieldItem;
        string cTheField;
        __Array aFields;
        __Array aCode;
        uint x;

        aFields = (__Array)XSearchLn2Arr(cFieldStr);

        // ALen is 1-based while the indexer used inside is 0-based, hence the x - 1 on every
        // access. For three entries, x runs 1, 2, 3 and reads slots 0, 1, 2.
        for (x = 1; x <= XSharp.RT.Functions.ALen(aFields); x++)
        {
            // SubStr3 counts from 1, so start 2 with length 4 takes characters 2 to 5. Characters
            // 1 and 6 are never looked at.
            cTheField = XSharp.Core.Functions.SubStr3((string)aFields[(int)x - 1], 2, 4);
            // Everything from character 7 to the end, with trailing blanks removed before the
            // value is compared or split.
            cFieldItem = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2((string)aFields[(int)x - 1], 7));
            if (XSharp.RT.Functions.__StringEquals(cTheField, "MTCH"))
            {
                // The box is checked only when the trimmed value compares equal to Y. Any other
                // value leaves it unchecked.
                oDCMatchAllCBX.Checked = XSharp.RT.Functions.__StringEquals(cFieldItem, "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "CODE"))
            {
                // The value is a comma list split into an array. Entries 0 to 11 go to code rows 1
                // to 12 in order, so the list has to hold one entry per row for all twelve indexes
                // to exist.
                aCode = ZipCodes.Functions.XComma2Array(cFieldItem, false, 0u);
                oDCCode1SLE.Buffer  = aCode[0];
                oDCCode2SLE.Buffer  = aCode[1];
                oDCCode3SLE.Buffer  = aCode[2];
                oDCCode4SLE.Buffer  = aCode[3];
                oDCCode5SLE.Buffer  = aCode[4];
                oDCCode6SLE.Buffer  = aCode[5];
                oDCCode7SLE.Buffer  = aCode[6];
                oDCCode8SLE.Buffer  = aCode[7];
                oDCCode9SLE.Buffer  = aCode[8];
                oDCCode10SLE.Buffer = aCode[9];
                oDCCode11SLE.Buffer = aCode[10];
                oDCCode12SLE.Buffer = aCode[11];
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "CODS"))
            {
                aCode = ZipCodes.Functions.XComma2Array(cFieldItem, false, 0u);
                // Skip flags arrive as a comma list parallel to the codes. Entry 0 belongs to row
                // 1 and entry 11 to row 12, and a row's box is checked when its entry matches Y.
                Skip1Box.Checked  = __Usual.__InexactEquals(aCode[0], "Y");
                Skip2Box.Checked  = __Usual.__InexactEquals(aCode[1], "Y");
                Skip3Box.Checked  = __Usual.__InexactEquals(aCode[2], "Y");
                Skip4Box.Checked  = __Usual.__InexactEquals(aCode[3], "Y");
                Skip5Box.Checked  = __Usual.__InexactEquals(aCode[4], "Y");
                Skip6Box.Checked  = __Usual.__InexactEquals(aCode[5], "Y");
                Skip7Box.Checked  = __Usual.__InexactEquals(aCode[6], "Y");
                Skip8Box.Checked  = __Usual.__InexactEquals(aCode[7], "Y");
                Skip9Box.Checked  = __Usual.__InexactEquals(aCode[8], "Y");
                Skip10Box.Checked = __Usual.__InexactEquals(aCode[9], "Y");
                Skip11Box.Checked = __Usual.__InexactEquals(aCode[10], "Y");
                Skip12Box.Checked = __Usual.__InexactEquals(aCode[11], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "CODX"))
            {
                aCode = ZipCodes.Functions.XComma2Array(cFieldItem, false, 0u);
                // Same twelve-entry layout as CODS, applied to the exclude boxes.
                oDCExclude1CBX.Checked  = __Usual.__InexactEquals(aCode[0], "Y");
                oDCExclude2CBX.Checked  = __Usual.__InexactEquals(aCode[1], "Y");
                oDCExclude3CBX.Checked  = __Usual.__InexactEquals(aCode[2], "Y");
                oDCExclude4CBX.Checked  = __Usual.__InexactEquals(aCode[3], "Y");
                oDCExclude5CBX.Checked  = __Usual.__InexactEquals(aCode[4], "Y");
                oDCExclude6CBX.Checked  = __Usual.__InexactEquals(aCode[5], "Y");
                oDCExclude7CBX.Checked  = __Usual.__InexactEquals(aCode[6], "Y");
                oDCExclude8CBX.Checked  = __Usual.__InexactEquals(aCode[7], "Y");
                oDCExclude9CBX.Checked  = __Usual.__InexactEquals(aCode[8], "Y");
                oDCExclude10CBX.Checked = __Usual.__InexactEquals(aCode[9], "Y");
                oDCExclude11CBX.Checked = __Usual.__InexactEquals(aCode[10], "Y");
                oDCExclude12CBX.Checked = __Usual.__InexactEquals(aCode[11], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "DATE"))
            {
                // DATE holds four comma entries in this order: from, to, skip flag, exclude flag.
                // The SaveDates call in SaveParams supplies them in the same order.
                aCode = ZipCodes.Functions.XComma2Array(cFieldItem, false, 0u);
                // SToD reads the eight-digit year-month-day string form. An empty entry gives an
                // empty date, which the rest of the tab treats as an unset bound.
                oDCDate1SLE.Buffer        = XSharp.RT.Functions.SToD((string)aCode[0]);
                oDCDate2SLE.Buffer        = XSharp.RT.Functions.SToD((string)aCode[1]);
                oDCDateSkipCBX.Checked    = __Usual.__InexactEquals(aCode[2], "Y");
                oDCDateExcludeCBX.Checked = __Usual.__InexactEquals(aCode[3], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "MDAT"))
            {
                // MDAT uses the same four-entry layout as DATE, applied to the mail date controls.
                aCode = ZipCodes.Functions.XComma2Array(cFieldItem, false, 0u);
                oDCMailDate1SLE.Buffer        = XSharp.RT.Functions.SToD((string)aCode[0]);
                oDCMailDate2SLE.Buffer        = XSharp.RT.Functions.SToD((string)aCode[1]);
                oDCMailDateSkipCBX.Checked    = __Usual.__InexactEquals(aCode[2], "Y");
                oDCMailDateExcludeCBX.Checked = __Usual.__InexactEquals(aCode[3], "Y");
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "LDT1"))
            {
                // The four single-bound tags carry one date string each as their whole value, so
                // no comma splitting happens for them.
                oDCLDateAfterSLE.Buffer = XSharp.RT.Functions.SToD(cFieldItem);
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "LDT2"))
            {
                oDCLDateBeforeSLE.Buffer = XSharp.RT.Functions.SToD(cFieldItem);
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "FDT1"))
            {
                oDCFDateAfterSLE.Buffer = XSharp.RT.Functions.SToD(cFieldItem);
            }
            else if (XSharp.RT.Functions.__StringEquals(cTheField, "FDT2"))
            {
                oDCFDateBeforeSLE.Buffer = XSharp.RT.Functions.SToD(cFieldItem);
            }
        }

        // The result is always NIL. The work is done on the controls themselves.
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds the string that FillParams reads back. Each block puts a tag, its values and the
    /// string so far into an args array, and the code relies on SaveVars or SaveDates leaving the
    /// extended string in the last slot. That string is read back before the next block starts. The
    /// blocks must keep this order, and each must read back from its own slot index.
    /// </summary>
    public virtual __Usual SaveParams(params __Usual[] args)
    {
        string cParamStr;
        __Usual[] saveArgs;

        // Space(0) is the empty string, so the chain starts with nothing before the MTCH block
        // adds its part.
        cParamStr = XSharp.Core.Functions.Space(0);

        // The match-all flag is sent as a one-element array holding a logic value. FillParams
        // later accepts only a value equal to Y for this tag.
        saveArgs = new __Usual[] { "MTCH", new __Array(new __Usual[] { oDCMatchAllCBX.Checked }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        // For SaveVars calls the array is tag, value array, string, so the updated string sits in
        // slot 2.
        cParamStr = (string)saveArgs[2];

        // All twelve code texts go in row order, matching FillParams, which assigns list entries 0
        // to 11 to rows 1 to 12.
        saveArgs = new __Usual[] { "CODE", new __Array(new __Usual[] { oDCCode1SLE.CurrentText, oDCCode2SLE.CurrentText, oDCCode3SLE.CurrentText, oDCCode4SLE.CurrentText, oDCCode5SLE.CurrentText,
                                                                        oDCCode6SLE.CurrentText, oDCCode7SLE.CurrentText, oDCCode8SLE.CurrentText, oDCCode9SLE.CurrentText, oDCCode10SLE.CurrentText,
                                                                        oDCCode11SLE.CurrentText, oDCCode12SLE.CurrentText }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        cParamStr = (string)saveArgs[2];

        // Skip flags in the same row order, read back under CODS.
        saveArgs = new __Usual[] { "CODS", new __Array(new __Usual[] { Skip1Box.Checked, Skip2Box.Checked, Skip3Box.Checked, Skip4Box.Checked, Skip5Box.Checked,
                                                                        Skip6Box.Checked, Skip7Box.Checked, Skip8Box.Checked, Skip9Box.Checked, Skip10Box.Checked,
                                                                        Skip11Box.Checked, Skip12Box.Checked }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        cParamStr = (string)saveArgs[2];

        // Exclude flags in the same row order, read back under CODX.
        saveArgs = new __Usual[] { "CODX", new __Array(new __Usual[] { oDCExclude1CBX.Checked, oDCExclude2CBX.Checked, oDCExclude3CBX.Checked, oDCExclude4CBX.Checked, oDCExclude5CBX.Checked,
                                                                        oDCExclude6CBX.Checked, oDCExclude7CBX.Checked, oDCExclude8CBX.Checked, oDCExclude9CBX.Checked, oDCExclude10CBX.Checked,
                                                                        oDCExclude11CBX.Checked, oDCExclude12CBX.Checked }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        cParamStr = (string)saveArgs[2];

        //Field name , from, to, skip, exclude
        saveArgs = new __Usual[] { "DATE", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCDateSkipCBX.Checked, oDCDateExcludeCBX.Checked, ((__Usual)((__Usual)cParamStr)) };
        // SaveDates takes from, to, skip and exclude as four separate slots rather than one array.
        // That moves the string to slot 5, which is why the read-back on the next line uses a
        // different index.
        this.SaveDates(saveArgs);
        cParamStr = (string)saveArgs[5];

        //Field name , from, to, skip, exclude
        saveArgs = new __Usual[] { "MDAT", oDCMailDate1SLE.Buffer, oDCMailDate2SLE.Buffer, oDCMailDateSkipCBX.Checked, oDCMailDateExcludeCBX.Checked, ((__Usual)((__Usual)cParamStr)) };
        // The mail date block has the same six-slot shape, so its string also comes back in slot
        // 5.
        this.SaveDates(saveArgs);
        cParamStr = (string)saveArgs[5];

        // DtoSBuffer supplies the string that FillParams later passes to SToD for this tag. Each
        // of the four single-bound tags is sent as a one-element array.
        saveArgs = new __Usual[] { "LDT1", new __Array(new __Usual[] { oDCLDateAfterSLE.DtoSBuffer }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        cParamStr = (string)saveArgs[2];

        saveArgs = new __Usual[] { "LDT2", new __Array(new __Usual[] { oDCLDateBeforeSLE.DtoSBuffer }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        cParamStr = (string)saveArgs[2];

        saveArgs = new __Usual[] { "FDT1", new __Array(new __Usual[] { oDCFDateAfterSLE.DtoSBuffer }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        cParamStr = (string)saveArgs[2];

        saveArgs = new __Usual[] { "FDT2", new __Array(new __Usual[] { oDCFDateBeforeSLE.DtoSBuffer }), ((__Usual)((__Usual)cParamStr)) };
        this.SaveVars(saveArgs);
        cParamStr = (string)saveArgs[2];

        // The finished string. The entry date and time controls do not appear in it, so FillParams
        // never restores them.
        return cParamStr;
    }

    /// <summary>
    /// Handles clicks after the base class has processed the event. The clicked control is
    /// identified by its name symbol. Unless SkipEdit is true, a click that checks a skip or
    /// exclude box clears its partner in the same row.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl;

        // Late-bound read of the event's Control ivar, cast to a VO control so its NameSym can be
        // tested below.
        oControl = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IsNil(oControlEvent) ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

        // The base handler runs before any box is changed here.
        base.ButtonClick(oControlEvent);

        // While SkipEdit is true, every cross-update below is bypassed and the boxes keep whatever
        // states they have.
        if ((bool)this.SkipEdit)
        {
            //Nothing to do
        }
        else if (IsNamed(oControl.NameSym, "SKIP1CBX"))
        {
            // The test uses the state after the click, so only a click that checks skip N changes
            // anything. A click that unchecks it leaves exclude N as it is. Rows 2 to 12 repeat
            // this pattern.
            if (__Usual.__InexactEquals(Skip1Box.Checked, true))
            {
                oDCExclude1CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP2CBX"))
        {
            if (__Usual.__InexactEquals(Skip2Box.Checked, true))
            {
                oDCExclude2CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP3CBX"))
        {
            if (__Usual.__InexactEquals(Skip3Box.Checked, true))
            {
                oDCExclude3CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP4CBX"))
        {
            if (__Usual.__InexactEquals(Skip4Box.Checked, true))
            {
                oDCExclude4CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP5CBX"))
        {
            if (__Usual.__InexactEquals(Skip5Box.Checked, true))
            {
                oDCExclude5CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP6CBX"))
        {
            if (__Usual.__InexactEquals(Skip6Box.Checked, true))
            {
                oDCExclude6CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP7CBX"))
        {
            if (__Usual.__InexactEquals(Skip7Box.Checked, true))
            {
                oDCExclude7CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP8CBX"))
        {
            if (__Usual.__InexactEquals(Skip8Box.Checked, true))
            {
                oDCExclude8CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP9CBX"))
        {
            if (__Usual.__InexactEquals(Skip9Box.Checked, true))
            {
                oDCExclude9CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP10CBX"))
        {
            if (__Usual.__InexactEquals(Skip10Box.Checked, true))
            {
                oDCExclude10CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP11CBX"))
        {
            if (__Usual.__InexactEquals(Skip11Box.Checked, true))
            {
                oDCExclude11CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "SKIP12CBX"))
        {
            if (__Usual.__InexactEquals(Skip12Box.Checked, true))
            {
                oDCExclude12CBX.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE1CBX"))
        {
            // Mirror of the skip branches: a click that checks exclude N clears skip N, and
            // unchecking exclude N touches nothing.
            if (__Usual.__InexactEquals(oDCExclude1CBX.Checked, true))
            {
                Skip1Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE2CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude2CBX.Checked, true))
            {
                Skip2Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE3CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude3CBX.Checked, true))
            {
                Skip3Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE4CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude4CBX.Checked, true))
            {
                Skip4Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE5CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude5CBX.Checked, true))
            {
                Skip5Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE6CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude6CBX.Checked, true))
            {
                Skip6Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE7CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude7CBX.Checked, true))
            {
                Skip7Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE8CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude8CBX.Checked, true))
            {
                Skip8Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE9CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude9CBX.Checked, true))
            {
                Skip9Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE10CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude10CBX.Checked, true))
            {
                Skip10Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE11CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude11CBX.Checked, true))
            {
                Skip11Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "EXCLUDE12CBX"))
        {
            if (__Usual.__InexactEquals(oDCExclude12CBX.Checked, true))
            {
                Skip12Box.Checked = false;  // Skip1 and Exclude  1are mutually exclusive
            }
        }
        else if (IsNamed(oControl.NameSym, "DATEEXCLUDECBX"))
        {
            // The general date pair follows the same rule. Checking exclude clears skip here, and
            // the next branch does the reverse.
            if (__Usual.__InexactEquals(oDCDateExcludeCBX.Checked, true))
            {
                oDCDateSkipCBX.Checked = false;
            }
        }
        else if (IsNamed(oControl.NameSym, "DATESKIPCBX"))
        {
            if (__Usual.__InexactEquals(oDCDateSkipCBX.Checked, true))
            {
                oDCDateExcludeCBX.Checked = false;
            }
        }
        // The result is always NIL.
        return __Usual._NIL;
    }

    /// <summary>
    /// Reacts to edits in the code rows and the entry date fields after the base class has handled
    /// the change. Nothing here runs while lSkipEdit is set.
    /// </summary>
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object oControl;
        __Usual uNameSym;

        // Kept as a plain object because its NameSym is then fetched late-bound with IVarGet
        // rather than through a typed control.
        oControl = __Usual.ToObject(XSharp.RT.Functions.IsNil(oControlEvent) ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

        base.EditChange(oControlEvent);

        if (!lSkipEdit)
        {
            uNameSym = XSharp.RT.Functions.IVarGet(oControl, "NameSym");
            // An edit in either field of a code row, the entry or the description, triggers a
            // recount over all twelve entry fields.
            if (IsNamed(uNameSym, "CODE1SLE") || IsNamed(uNameSym, "CODE1DSLE") ||
                IsNamed(uNameSym, "CODE2SLE") || IsNamed(uNameSym, "CODE2DSLE") ||
                IsNamed(uNameSym, "CODE3SLE") || IsNamed(uNameSym, "CODE3DSLE") ||
                IsNamed(uNameSym, "CODE4SLE") || IsNamed(uNameSym, "CODE4DSLE") ||
                IsNamed(uNameSym, "CODE5SLE") || IsNamed(uNameSym, "CODE5DSLE") ||
                IsNamed(uNameSym, "CODE6SLE") || IsNamed(uNameSym, "CODE6DSLE") ||
                IsNamed(uNameSym, "CODE7SLE") || IsNamed(uNameSym, "CODE7DSLE") ||
                IsNamed(uNameSym, "CODE8SLE") || IsNamed(uNameSym, "CODE8DSLE") ||
                IsNamed(uNameSym, "CODE9SLE") || IsNamed(uNameSym, "CODE9DSLE") ||
                IsNamed(uNameSym, "CODE10SLE") || IsNamed(uNameSym, "CODE10DSLE") ||
                IsNamed(uNameSym, "CODE11SLE") || IsNamed(uNameSym, "CODE11DSLE") ||
                IsNamed(uNameSym, "CODE12SLE") || IsNamed(uNameSym, "CODE12DSLE"))
            {
                // The count restarts at zero on every change, so it is correct whatever was typed
                // or cleared. Empty treats an all-blank text as empty. Example: rows 1 and 4 hold
                // codes and the rest are blank, so the count is 2 and match-all is shown.
                FilledCodeCount = 0;
                if (!XSharp.RT.Functions.Empty(oDCCode1SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode2SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode3SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode4SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode5SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode6SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode7SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode8SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode9SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode10SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode11SLE.CurrentText)) FilledCodeCount++;
                if (!XSharp.RT.Functions.Empty(oDCCode12SLE.CurrentText)) FilledCodeCount++;
                // With two or more codes the match-all box is shown, and its checked state is left
                // as it was.
                if (FilledCodeCount > 1)
                {
                    oDCMatchAllCBX.Show();
                }
                else
                {
                    // Below two codes the box is unchecked before it is hidden, so SaveParams
                    // never writes a checked match-all flag the user cannot see.
                    oDCMatchAllCBX.Checked = false;
                    oDCMatchAllCBX.Hide();
                }
            }
            else if (IsNamed(uNameSym, "ENTRYDATE1SLE") ||
                     IsNamed(uNameSym, "ENTRYDATE2SLE"))
            {
                // The time picker and its label depend on whether the typed text converts to a
                // date. CToD of partial or invalid text gives an empty date, which hides them.
                if (IsNamed(uNameSym, "ENTRYDATE1SLE"))
                {
                    if (!XSharp.RT.Functions.Empty(XSharp.RT.Functions.CToD((string)oDCEntryDate1SLE.TextValue)))
                    {
                        At1Label.Show();
                        oDCEntryTime1SLE.Show();
                    }
                    else
                    {
                        At1Label.Hide();
                        oDCEntryTime1SLE.Hide();
                    }
                }
                else
                {
                    // Same rule for the second entry date and its picker and label.
                    if (!XSharp.RT.Functions.Empty(XSharp.RT.Functions.CToD((string)oDCEntryDate2SLE.TextValue)))
                    {
                        At2Label.Show();
                        oDCEntryTime2SLE.Show();
                    }
                    else
                    {
                        if (__Usual.__InexactEquals(oDCEntryDate2SLE.TextValue, XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today())))
                        {
                            oDCEntryTime2SLE.SelectedTime = XSharp.Core.Functions.Time();
                        }
                        At2Label.Hide();
                        oDCEntryTime2SLE.Hide();
                    }
                }
            }
        }
        // The result is always NIL.
        return __Usual._NIL;
    }

    /// <summary>
    /// When a general date field loses focus, the edited bound is moved so that from never ends up
    /// after to.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl;

        oControl = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IsNil(oEditFocusChangeEvent) ? default(__Usual) : XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

        base.EditFocusChange(oEditFocusChangeEvent);

        // Only the focus-loss half of the event is used. Gaining focus changes nothing.
        if (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if (IsNamed(oControl.NameSym, "DATE1SLE") || IsNamed(oControl.NameSym, "DATE2SLE"))
            {
                // Leaving the to field with a value earlier than from raises it to from. An empty
                // to compares below any date, so it is filled with from as well. Example: from is
                // the 10th and to is the 5th of one month; leaving to makes it the 10th.
                if (IsNamed(oControl.NameSym, "DATE2SLE") &&
                    oDCDate2SLE.Buffer < oDCDate1SLE.Buffer &&
                    !XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
                {
                    oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
                }
                // Leaving the from field with a value later than to lowers from to to. The Empty
                // test matters here: an empty to would otherwise pull from down to an empty date.
                if (IsNamed(oControl.NameSym, "DATE1SLE") &&
                    oDCDate1SLE.Buffer > oDCDate2SLE.Buffer &&
                    !XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer))
                {
                    oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
                }
            }
        }
        // The result is always NIL.
        return __Usual._NIL;
    }

    /// <summary>
    /// nParact selects the action. 2 clears every criterion and then disables, 0 only disables, and
    /// any other value, such as 1, enables. Clearing runs before the disable step, so mode 2 leaves
    /// a blank, locked tab.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParact, 2))
        {
            // Space(0) blanks the code text, and the next block blanks each row's description the
            // same way.
            oDCCode1SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode2SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode3SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode4SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode5SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode6SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode7SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode8SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode9SLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode10SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode11SLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode12SLE.Buffer = XSharp.Core.Functions.Space(0);

            oDCCode1DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode2DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode3DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode4DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode5DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode6DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode7DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode8DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode9DSLE.Buffer  = XSharp.Core.Functions.Space(0);
            oDCCode10DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode11DSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCode12DSLE.Buffer = XSharp.Core.Functions.Space(0);

            // Unchecking match-all here keeps a cleared tab from saving a stale MTCH flag. The
            // next lines reset the skip and exclude boxes of every row.
            oDCMatchAllCBX.Checked = false;

            Skip1Box.Checked  = false;
            Skip2Box.Checked  = false;
            Skip3Box.Checked  = false;
            Skip4Box.Checked  = false;
            Skip5Box.Checked  = false;
            Skip6Box.Checked  = false;
            Skip7Box.Checked  = false;
            Skip8Box.Checked  = false;
            Skip9Box.Checked  = false;
            Skip10Box.Checked = false;
            Skip11Box.Checked = false;
            Skip12Box.Checked = false;

            oDCExclude1CBX.Checked  = false;
            oDCExclude2CBX.Checked  = false;
            oDCExclude3CBX.Checked  = false;
            oDCExclude4CBX.Checked  = false;
            oDCExclude5CBX.Checked  = false;
            oDCExclude6CBX.Checked  = false;
            oDCExclude7CBX.Checked  = false;
            oDCExclude8CBX.Checked  = false;
            oDCExclude9CBX.Checked  = false;
            oDCExclude10CBX.Checked = false;
            oDCExclude11CBX.Checked = false;
            oDCExclude12CBX.Checked = false;

            // CToD of ten spaces yields an empty date, the value XValidFields and EditFocusChange
            // test with Empty.
            oDCDate1SLE.Buffer        = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCDate2SLE.Buffer        = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCDateSkipCBX.Checked    = false;
            oDCDateExcludeCBX.Checked = false;

            oDCLDateBeforeSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCLDateAfterSLE.Buffer  = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCFDateBeforeSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCFDateAfterSLE.Buffer  = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCDateExcludeCBX.Checked = false;

            oDCMailDate1SLE.Buffer        = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCMailDate2SLE.Buffer        = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCMailDateSkipCBX.Checked    = false;
            oDCMailDateExcludeCBX.Checked = false;

            // Only the entry dates are reset. The time pickers keep their current times and
            // visibility until the next EditChange on these fields.
            oDCEntryDate1SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCEntryDate2SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
        }
        //after reseting values, disable or enable as required
        if (__Usual.__InexactEquals(nParact, 0) || __Usual.__InexactEquals(nParact, 2))
        {
            // disable
            oDCMatchAllCBX.Disable();
            // Disable mode covers every input the user can change, including the mail date labels
            // and group box.
            oDCCode1SLE.Disable();
            oDCCode2SLE.Disable();
            oDCCode3SLE.Disable();
            oDCCode4SLE.Disable();
            oDCCode5SLE.Disable();
            oDCCode6SLE.Disable();
            oDCCode7SLE.Disable();
            oDCCode8SLE.Disable();
            oDCCode9SLE.Disable();
            oDCCode10SLE.Disable();
            oDCCode11SLE.Disable();
            oDCCode12SLE.Disable();

            oDCCode1DSLE.Disable();
            oDCCode2DSLE.Disable();
            oDCCode3DSLE.Disable();
            oDCCode4DSLE.Disable();
            oDCCode5DSLE.Disable();
            oDCCode6DSLE.Disable();
            oDCCode7DSLE.Disable();
            oDCCode8DSLE.Disable();
            oDCCode9DSLE.Disable();
            oDCCode10DSLE.Disable();
            oDCCode11DSLE.Disable();
            oDCCode12DSLE.Disable();

            // The skip and exclude boxes are disabled here. The enable branch below does not
            // re-enable them.
            Skip1Box.Disable();
            Skip2Box.Disable();
            Skip3Box.Disable();
            Skip4Box.Disable();
            Skip5Box.Disable();
            Skip6Box.Disable();
            Skip7Box.Disable();
            Skip8Box.Disable();
            Skip9Box.Disable();
            Skip10Box.Disable();
            Skip11Box.Disable();
            Skip12Box.Disable();

            oDCExclude1CBX.Disable();
            oDCExclude2CBX.Disable();
            oDCExclude3CBX.Disable();
            oDCExclude4CBX.Disable();
            oDCExclude5CBX.Disable();
            oDCExclude6CBX.Disable();
            oDCExclude7CBX.Disable();
            oDCExclude8CBX.Disable();
            oDCExclude9CBX.Disable();
            oDCExclude10CBX.Disable();
            oDCExclude11CBX.Disable();
            oDCExclude12CBX.Disable();

            // The general date pair and its flags are disabled together, so none of the four can
            // be changed while the tab is locked.
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCDateSkipCBX.Disable();
            oDCDateExcludeCBX.Disable();

            oDCLDateBeforeSLE.Disable();
            oDCLDateAfterSLE.Disable();
            oDCFDateBeforeSLE.Disable();
            oDCFDateAfterSLE.Disable();

            oDCMailDate1SLE.Disable();
            oDCMailDate2SLE.Disable();
            oDCMailDateSkipCBX.Disable();
            oDCMailDateExcludeCBX.Disable();
            oDCMailDateFromFx.Disable();
            oDCMailDateToFx.Disable();
            oDCMailDateGB.Disable();

            oDCEntryDate1SLE.Disable();
            oDCEntryDate2SLE.Disable();
        }
        else
        {
            // Enable mode reopens the codes, descriptions, date pairs and their flags, the mail
            // date group and the entry dates. The twelve skip boxes and twelve exclude boxes are
            // not among them.
            oDCMatchAllCBX.Enable();
            oDCCode1SLE.Enable();
            oDCCode2SLE.Enable();
            oDCCode3SLE.Enable();
            oDCCode4SLE.Enable();
            oDCCode5SLE.Enable();
            oDCCode6SLE.Enable();
            oDCCode7SLE.Enable();
            oDCCode8SLE.Enable();
            oDCCode9SLE.Enable();
            oDCCode10SLE.Enable();
            oDCCode11SLE.Enable();
            oDCCode12SLE.Enable();

            oDCCode1DSLE.Enable();
            oDCCode2DSLE.Enable();
            oDCCode3DSLE.Enable();
            oDCCode4DSLE.Enable();
            oDCCode5DSLE.Enable();
            oDCCode6DSLE.Enable();
            oDCCode7DSLE.Enable();
            oDCCode8DSLE.Enable();
            oDCCode9DSLE.Enable();
            oDCCode10DSLE.Enable();
            oDCCode11DSLE.Enable();
            oDCCode12DSLE.Enable();

            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCDateSkipCBX.Enable();
            oDCDateExcludeCBX.Enable();

            oDCLDateBeforeSLE.Enable();
            oDCLDateAfterSLE.Enable();
            oDCFDateBeforeSLE.Enable();
            oDCFDateAfterSLE.Enable();

            oDCMailDate1SLE.Enable();
            oDCMailDate2SLE.Enable();
            oDCMailDateSkipCBX.Enable();
            oDCMailDateExcludeCBX.Enable();
            oDCMailDateFromFx.Enable();
            oDCMailDateToFx.Enable();
            oDCMailDateGB.Enable();

            oDCEntryDate1SLE.Enable();
            oDCEntryDate2SLE.Enable();
        }
        // The result is always NIL.
        return __Usual._NIL;
    }

    /// <summary>
    /// Uses the already created controls to link each code entry to its row's description, skip and
    /// exclude controls. It starts all flag boxes disabled and points the help-aware controls at
    /// the parent window's FxHelp value. It also sets the format and starting times of the two
    /// entry time pickers.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        // Each code entry receives its own row's description control, so row N must always be
        // wired to description N.
        oDCCode1SLE.DescControl = new __Usual(oDCCode1DSLE);
        oDCCode2SLE.DescControl = new __Usual(oDCCode2DSLE);
        oDCCode3SLE.DescControl = new __Usual(oDCCode3DSLE);
        oDCCode4SLE.DescControl = new __Usual(oDCCode4DSLE);
        oDCCode5SLE.DescControl = new __Usual(oDCCode5DSLE);
        oDCCode6SLE.DescControl = new __Usual(oDCCode6DSLE);
        oDCCode7SLE.DescControl = new __Usual(oDCCode7DSLE);
        oDCCode8SLE.DescControl = new __Usual(oDCCode8DSLE);
        oDCCode9SLE.DescControl = new __Usual(oDCCode9DSLE);
        oDCCode10SLE.DescControl = new __Usual(oDCCode10DSLE);
        oDCCode11SLE.DescControl = new __Usual(oDCCode11DSLE);
        oDCCode12SLE.DescControl = new __Usual(oDCCode12DSLE);

        // Skip and exclude boxes are handed to the code entry as well, through SkipCBX and
        // ExclCBX, each wrapped in a __Usual like the description.
        oDCCode1SLE.SkipCBX = new __Usual(Skip1Box);
        oDCCode2SLE.SkipCBX = new __Usual(Skip2Box);
        oDCCode3SLE.SkipCBX = new __Usual(Skip3Box);
        oDCCode4SLE.SkipCBX = new __Usual(Skip4Box);
        oDCCode5SLE.SkipCBX = new __Usual(Skip5Box);
        oDCCode6SLE.SkipCBX = new __Usual(Skip6Box);
        oDCCode7SLE.SkipCBX = new __Usual(Skip7Box);
        oDCCode8SLE.SkipCBX = new __Usual(Skip8Box);
        oDCCode9SLE.SkipCBX = new __Usual(Skip9Box);
        oDCCode10SLE.SkipCBX = new __Usual(Skip10Box);
        oDCCode11SLE.SkipCBX = new __Usual(Skip11Box);
        oDCCode12SLE.SkipCBX = new __Usual(Skip12Box);

        oDCCode1SLE.ExclCBX = new __Usual(oDCExclude1CBX);
        oDCCode2SLE.ExclCBX = new __Usual(oDCExclude2CBX);
        oDCCode3SLE.ExclCBX = new __Usual(oDCExclude3CBX);
        oDCCode4SLE.ExclCBX = new __Usual(oDCExclude4CBX);
        oDCCode5SLE.ExclCBX = new __Usual(oDCExclude5CBX);
        oDCCode6SLE.ExclCBX = new __Usual(oDCExclude6CBX);
        oDCCode7SLE.ExclCBX = new __Usual(oDCExclude7CBX);
        oDCCode8SLE.ExclCBX = new __Usual(oDCExclude8CBX);
        oDCCode9SLE.ExclCBX = new __Usual(oDCExclude9CBX);
        oDCCode10SLE.ExclCBX = new __Usual(oDCExclude10CBX);
        oDCCode11SLE.ExclCBX = new __Usual(oDCExclude11CBX);
        oDCCode12SLE.ExclCBX = new __Usual(oDCExclude12CBX);

        // All twenty-four skip and exclude boxes start disabled. EnableDisableControls in enable
        // mode leaves them that way.
        Skip1Box.Disable();
        Skip2Box.Disable();
        Skip3Box.Disable();
        Skip4Box.Disable();
        Skip5Box.Disable();
        Skip6Box.Disable();
        Skip7Box.Disable();
        Skip8Box.Disable();
        Skip9Box.Disable();
        Skip10Box.Disable();
        Skip11Box.Disable();
        Skip12Box.Disable();
        oDCExclude1CBX.Disable();
        oDCExclude2CBX.Disable();
        oDCExclude3CBX.Disable();
        oDCExclude4CBX.Disable();
        oDCExclude5CBX.Disable();
        oDCExclude6CBX.Disable();
        oDCExclude7CBX.Disable();
        oDCExclude8CBX.Disable();
        oDCExclude9CBX.Disable();
        oDCExclude10CBX.Disable();
        oDCExclude11CBX.Disable();
        oDCExclude12CBX.Disable();

        //Set FxHelp
        oDCCode1DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        // Every help-aware control gets the same FxHelp value from the parent window. It is
        // fetched late-bound again for each assignment.
        oDCCode1SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode2DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode2SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode3DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode3SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode4DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode4SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode5DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode5SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode6DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode6SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode7DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode7SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode8DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode8SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode9DSLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode9SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode10DSLE.ParentFx =     XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode10SLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode11DSLE.ParentFx =     XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode11SLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode12DSLE.ParentFx =     XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCode12SLE.ParentFx =      XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude1CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude2CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude3CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude4CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude5CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude6CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude7CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude8CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude9CBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude10CBX.ParentFx =   XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude11CBX.ParentFx =   XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCExclude12CBX.ParentFx =   XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        Skip1Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip2Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip3Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip4Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip5Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip6Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip7Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip8Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip9Box.ParentFx =          XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip10Box.ParentFx =         XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip11Box.ParentFx =         XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        Skip12Box.ParentFx =         XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        oDCDate1SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate2SLE.ParentFx =       XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDateSkipCBX.ParentFx =    XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDateExcludeCBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        // The general date flags start disabled too, after their ParentFx has been set.
        // EnableDisableControls in enable mode does enable these two.
        oDCDateSkipCBX.Disable();
        oDCDateExcludeCBX.Disable();

        oDCLDateBeforeSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLDateAfterSLE.ParentFx =  XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCFDateBeforeSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCFDateAfterSLE.ParentFx =  XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        // Only the two mail date fields get ParentFx. Their skip and exclude boxes are not
        // assigned one here.
        oDCMailDate1SLE.ParentFx =   XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCMailDate2SLE.ParentFx =   XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        // In .NET custom date format notation, h:mm tt shows the hour without a leading zero, the
        // minutes and the AM/PM designator.
        oDCEntryTime1SLE.Format = "h:mm tt";
        oDCEntryTime2SLE.Format = "h:mm tt";
        // The range starts at midnight and ends at the last second of the day. With these
        // defaults, entry dates alone cover both whole days.
        oDCEntryTime1SLE.SelectedTime = "00:00:00";
        oDCEntryTime2SLE.SelectedTime = "23:59:59";

        oDCEntryDate1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEntryDate2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEntryTime1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEntryTime2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        // The result is always NIL.
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the parent window's sContact to 1 when any criterion on this tab is filled and
    /// completes half-filled date ranges. It then reconciles the search tab's all-contacts box with
    /// sContact. The method returns true in every case.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        object oAllContactCBX;

        // Concatenating the twelve texts and testing once works because Empty treats an all-blank
        // string as empty. The combined text is empty only if every entry is blank.
        if (!XSharp.RT.Functions.Empty(
                oDCCode1SLE.CurrentText + oDCCode2SLE.CurrentText + oDCCode3SLE.CurrentText + oDCCode4SLE.CurrentText + oDCCode5SLE.CurrentText +
                oDCCode6SLE.CurrentText + oDCCode7SLE.CurrentText + oDCCode8SLE.CurrentText + oDCCode9SLE.CurrentText + oDCCode10SLE.CurrentText +
                oDCCode11SLE.CurrentText + oDCCode12SLE.CurrentText))
        {
            // The branches only ever set sContact to 1. When nothing is filled, it keeps whatever
            // value it already had.
            XSharp.RT.Functions.IVarPut(oParentWD, "sContact", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer) ||
                 !XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer) ||
                 !XSharp.RT.Functions.Empty(oDCMailDate1SLE.Buffer) ||
                 !XSharp.RT.Functions.Empty(oDCMailDate2SLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sContact", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCEntryDate1SLE.Buffer) ||
                 !XSharp.RT.Functions.Empty(oDCEntryDate2SLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sContact", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCLDateBeforeSLE.Buffer) ||
                 !XSharp.RT.Functions.Empty(oDCLDateAfterSLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sContact", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCFDateBeforeSLE.Buffer) ||
                 !XSharp.RT.Functions.Empty(oDCFDateAfterSLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sContact", 1);
        }

        // A from date without a to date becomes a one-day range. Example: from is the 3rd and to
        // is empty; afterwards both are the 3rd.
        if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer) && !XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer))
        {
            // Automatically set date to = date from
            oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
        }
        // With the PostInit time defaults unchanged, a single entry date covers that day from
        // 00:00:00 to 23:59:59.
        if (XSharp.RT.Functions.Empty(oDCEntryDate2SLE.Buffer) && !XSharp.RT.Functions.Empty(oDCEntryDate1SLE.Buffer))
        {
            // Automatically set date to = date from
            oDCEntryDate2SLE.Buffer = oDCEntryDate1SLE.Buffer;
        }
        // The mail date range is completed the same way. Both this step and the two before it run
        // after sContact has already been set.
        if (XSharp.RT.Functions.Empty(oDCMailDate2SLE.Buffer) && !XSharp.RT.Functions.Empty(oDCMailDate1SLE.Buffer))
        {
            // Automatically set date to = date from
            oDCMailDate2SLE.Buffer = oDCMailDate1SLE.Buffer;
        }

        // Two late-bound steps: the parent window's TabSearch, then that object's AllContactCBX
        // control.
        oAllContactCBX = __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabSearch")), "AllContactCBX"));
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oAllContactCBX, "Checked"), true))
        {
            // If sContact is 1, whether set above or earlier, the all-contacts box is unchecked.
            // Otherwise sContact is set to 1 and the box stays checked, so sContact ends as 1
            // whenever the box was checked. Example: code 1 is filled and the box is checked;
            // sContact becomes 1 and the box is cleared.
            if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oParentWD, "sContact"), 1))
            {
                XSharp.RT.Functions.IVarPut(oAllContactCBX, "Checked", false);
            }
            else
            {
                XSharp.RT.Functions.IVarPut(oParentWD, "sContact", 1);
            }
        }

        // True is returned even when nothing on the tab is filled.
        return true;
    }

    /// <summary>
    /// Casts the name symbol to __Symbol and compares it with a symbol built from the given string.
    /// Each event handler here uses it to tell controls apart by name.
    /// </summary>
    private static bool IsNamed(__Usual nameSym, string name)
    {
        return (__Symbol)nameSym == new __Symbol(name);
    }

    /// <summary>
    /// Each of these read-only properties wraps one control in a new __Usual. A late-bound IVarGet
    /// on this tab with the property name therefore returns the control.
    /// </summary>
    public virtual __Usual Code10DSLE { get { return new __Usual(oDCCode10DSLE); } }

    public virtual __Usual Code10SLE { get { return new __Usual(oDCCode10SLE); } }

    public virtual __Usual Code11DSLE { get { return new __Usual(oDCCode11DSLE); } }

    public virtual __Usual Code11SLE { get { return new __Usual(oDCCode11SLE); } }

    public virtual __Usual Code12DSLE { get { return new __Usual(oDCCode12DSLE); } }

    public virtual __Usual Code12SLE { get { return new __Usual(oDCCode12SLE); } }

    public virtual __Usual Code1DSLE { get { return new __Usual(oDCCode1DSLE); } }

    public virtual __Usual Code1SLE { get { return new __Usual(oDCCode1SLE); } }

    public virtual __Usual Code2DSLE { get { return new __Usual(oDCCode2DSLE); } }

    public virtual __Usual Code2SLE { get { return new __Usual(oDCCode2SLE); } }

    public virtual __Usual Code3DSLE { get { return new __Usual(oDCCode3DSLE); } }

    public virtual __Usual Code3SLE { get { return new __Usual(oDCCode3SLE); } }

    public virtual __Usual Code4DSLE { get { return new __Usual(oDCCode4DSLE); } }

    public virtual __Usual Code4SLE { get { return new __Usual(oDCCode4SLE); } }

    public virtual __Usual Code5DSLE { get { return new __Usual(oDCCode5DSLE); } }

    public virtual __Usual Code5SLE { get { return new __Usual(oDCCode5SLE); } }

    public virtual __Usual Code6DSLE { get { return new __Usual(oDCCode6DSLE); } }

    public virtual __Usual Code6SLE { get { return new __Usual(oDCCode6SLE); } }

    public virtual __Usual Code7DSLE { get { return new __Usual(oDCCode7DSLE); } }

    public virtual __Usual Code7SLE { get { return new __Usual(oDCCode7SLE); } }

    public virtual __Usual Code8DSLE { get { return new __Usual(oDCCode8DSLE); } }

    public virtual __Usual Code8SLE { get { return new __Usual(oDCCode8SLE); } }

    public virtual __Usual Code9DSLE { get { return new __Usual(oDCCode9DSLE); } }

    public virtual __Usual Code9SLE { get { return new __Usual(oDCCode9SLE); } }

    /// <summary>
    /// Date1SLE and Date2SLE expose the general date bounds that EditFocusChange keeps in order.
    /// </summary>
    public virtual __Usual Date1SLE { get { return new __Usual(oDCDate1SLE); } }

    public virtual __Usual Date2SLE { get { return new __Usual(oDCDate2SLE); } }

    public virtual __Usual DateExcludeCBX { get { return new __Usual(oDCDateExcludeCBX); } }

    public virtual __Usual DateSkipCBX { get { return new __Usual(oDCDateSkipCBX); } }

    /// <summary>
    /// The entry date and entry time properties expose fields that SaveParams does not store.
    /// </summary>
    public virtual __Usual EntryDate1SLE { get { return new __Usual(oDCEntryDate1SLE); } }

    public virtual __Usual EntryDate2SLE { get { return new __Usual(oDCEntryDate2SLE); } }

    public virtual __Usual EntryTime1SLE { get { return new __Usual(oDCEntryTime1SLE); } }

    public virtual __Usual EntryTime2SLE { get { return new __Usual(oDCEntryTime2SLE); } }

    public virtual __Usual Exclude10CBX { get { return new __Usual(oDCExclude10CBX); } }

    public virtual __Usual Exclude11CBX { get { return new __Usual(oDCExclude11CBX); } }

    public virtual __Usual Exclude12CBX { get { return new __Usual(oDCExclude12CBX); } }

    public virtual __Usual Exclude1CBX { get { return new __Usual(oDCExclude1CBX); } }

    public virtual __Usual Exclude2CBX { get { return new __Usual(oDCExclude2CBX); } }

    public virtual __Usual Exclude3CBX { get { return new __Usual(oDCExclude3CBX); } }

    public virtual __Usual Exclude4CBX { get { return new __Usual(oDCExclude4CBX); } }

    public virtual __Usual Exclude5CBX { get { return new __Usual(oDCExclude5CBX); } }

    public virtual __Usual Exclude6CBX { get { return new __Usual(oDCExclude6CBX); } }

    public virtual __Usual Exclude7CBX { get { return new __Usual(oDCExclude7CBX); } }

    public virtual __Usual Exclude8CBX { get { return new __Usual(oDCExclude8CBX); } }

    public virtual __Usual Exclude9CBX { get { return new __Usual(oDCExclude9CBX); } }

    /// <summary>
    /// The first and last date bound properties expose the four fields saved under FDT1, FDT2, LDT1
    /// and LDT2.
    /// </summary>
    public virtual __Usual FDateAfterSLE { get { return new __Usual(oDCFDateAfterSLE); } }

    public virtual __Usual FDateBeforeSLE { get { return new __Usual(oDCFDateBeforeSLE); } }

    public virtual __Usual LDateAfterSLE { get { return new __Usual(oDCLDateAfterSLE); } }

    public virtual __Usual LDateBeforeSLE { get { return new __Usual(oDCLDateBeforeSLE); } }

    public virtual __Usual MailDate1SLE { get { return new __Usual(oDCMailDate1SLE); } }

    public virtual __Usual MailDate2SLE { get { return new __Usual(oDCMailDate2SLE); } }

    public virtual __Usual MailDateExcludeCBX { get { return new __Usual(oDCMailDateExcludeCBX); } }

    public virtual __Usual MailDateSkipCBX { get { return new __Usual(oDCMailDateSkipCBX); } }

    /// <summary>
    /// Exposes the match-all box that EditChange shows or hides according to FilledCodeCount.
    /// </summary>
    public virtual __Usual MatchAllCBX { get { return new __Usual(oDCMatchAllCBX); } }

    /// <summary>
    /// The skip properties are spelled SkipNCBX while their fields are SkipNBox. The SKIPNCBX names
    /// tested in ButtonClick use the property spelling.
    /// </summary>
    public virtual __Usual Skip10CBX { get { return new __Usual(Skip10Box); } }

    public virtual __Usual Skip11CBX { get { return new __Usual(Skip11Box); } }

    public virtual __Usual Skip12CBX { get { return new __Usual(Skip12Box); } }

    public virtual __Usual Skip1CBX { get { return new __Usual(Skip1Box); } }

    public virtual __Usual Skip2CBX { get { return new __Usual(Skip2Box); } }

    public virtual __Usual Skip3CBX { get { return new __Usual(Skip3Box); } }

    public virtual __Usual Skip4CBX { get { return new __Usual(Skip4Box); } }

    public virtual __Usual Skip5CBX { get { return new __Usual(Skip5Box); } }

    public virtual __Usual Skip6CBX { get { return new __Usual(Skip6Box); } }

    public virtual __Usual Skip7CBX { get { return new __Usual(Skip7Box); } }

    public virtual __Usual Skip8CBX { get { return new __Usual(Skip8Box); } }

    /// <summary>
    /// Last of the twelve skip properties. All twelve follow the same wrapping pattern as the rest
    /// of the list.
    /// </summary>
    public virtual __Usual Skip9CBX { get { return new __Usual(Skip9Box); } }
}
