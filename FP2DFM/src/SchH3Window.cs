/*
 * Edits one "SCHED H3" entry: an administrative amount plus up to four fund-raising (F) and four
 * exempt (E) code/amount pairs, kept as one fixed-width text in the F17LOG field of the oLogHis
 * table. InitValues takes the caller's name, date, amount and three XUseFile tables, and reads the
 * client number from the parent window. XPreShow then wires help text and picture masks, calls
 * FillControls, and disables every amount whose code is empty. FillControls either blanks the form
 * or, when cLogCount is set, rebuilds the stored text and slices it back into controls;
 * EditFocusChange and PBRecalc keep the running totals and difference up to date. SaveEdits checks
 * the entry through XValidFields, appends or rewrites the record, and passes cLogCount back to the
 * parent through GetPlgNumber.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class SchH3Window : XDataWindowModal
{
    protected XFixedText oDCNameFx;
    protected XFixedText oDCDateFx;
    /// <summary>
    /// Shows the grand total minus the caller's amount in oDCFxAmount; every recalculation path
    /// rewrites it last, after oDCFxTotal.
    /// </summary>
    protected XFixedText oDCFxDifference;
    /// <summary>
    /// Holds the caller's amount as text formatted by InitValues; XValidFields and the difference
    /// calculation read it back with Val.
    /// </summary>
    protected XFixedText oDCFxAmount;
    protected XFixedText oDCFxDate;
    protected XFixedText oDCFxName;
    protected GroupBox oDCDatesGB;
    protected XDateSLE oDCDate1SLE;
    protected FixedText oDCDateToFx;
    protected XDateSLE oDCDate2SLE;
    protected GroupBox oDCAdminGB;
    protected XNumberSLE oDCAdminSLE;
    protected XDonorSLE oDCFCode1SLE;
    protected XDescControl oDCFCode1DSLE;
    protected XNumberSLE oDCFAmount1SLE;
    protected XDonorSLE oDCFCode2SLE;
    protected XDescControl oDCFCode2DSLE;
    protected XNumberSLE oDCFAmount2SLE;
    protected XDonorSLE oDCFCode3SLE;
    protected XDescControl oDCFCode3DSLE;
    protected XNumberSLE oDCFAmount3SLE;
    protected XDonorSLE oDCFCode4SLE;
    protected XDescControl oDCFCode4DSLE;
    protected XNumberSLE oDCFAmount4SLE;
    protected GroupBox oDCFundGB;
    protected XDonorSLE oDCECode1SLE;
    protected XDescControl oDCECode1DSLE;
    protected XNumberSLE oDCEAmount1SLE;
    protected XDonorSLE oDCECode2SLE;
    protected XDescControl oDCECode2DSLE;
    protected XNumberSLE oDCEAmount2SLE;
    protected XDonorSLE oDCECode3SLE;
    protected XDescControl oDCECode3DSLE;
    protected XNumberSLE oDCEAmount3SLE;
    protected XDonorSLE oDCECode4SLE;
    protected XDescControl oDCECode4DSLE;
    protected XNumberSLE oDCEAmount4SLE;
    protected GroupBox oDCExemptGB;
    protected FixedText oDCETotalFx;
    protected FixedText oDCFTotalFx;
    /// <summary>
    /// Exempt subtotal as text; oDCFxTotal is built by re-reading this text, so its two-decimal
    /// rounding is what gets summed.
    /// </summary>
    protected XFixedText oDCFxETotal;
    /// <summary>
    /// Fund-raising subtotal as text; re-read with Val in the same way as oDCFxETotal.
    /// </summary>
    protected XFixedText oDCFxFTotal;
    protected XPushButton oCCPBSave;
    protected XPushButton oCCPBCancel;
    /// <summary>
    /// Single help line that every input control points to through ParentFx; PBRecalc also
    /// overwrites it with a wait message and restores the old text afterwards.
    /// </summary>
    protected XFixedText oDCFxHelp;
    protected XPushButton oCCPBRecalc;
    /// <summary>
    /// Grand total of admin, fund-raising and exempt amounts as text; XValidFields rejects the
    /// entry when it parses to zero.
    /// </summary>
    protected XFixedText oDCFxTotal;
    protected XFixedText oDCAmountFx;

    /// <summary>
    /// Table holding the stored H3 text, set by InitValues; FillControls reads it and SaveEdits
    /// writes it, both under the "LOG" order.
    /// </summary>
    protected XUseFile oLogHis;
    /// <summary>
    /// Table scanned by PBRecalc under its "DATE" order; its active order is saved and restored
    /// around the scan.
    /// </summary>
    protected XUseFile oEopnKsh;
    protected XUseFile oComKsh;

    /// <summary>
    /// Sequence part of the oLogHis key after cClientNo, left-padded to 8 characters; empty means a
    /// new entry, non-empty makes FillControls load an existing one.
    /// </summary>
    protected string cLogCount;
    /// <summary>
    /// Date passed to InitValues and written to F17DATE on save.
    /// </summary>
    protected __Date dLogDate;
    protected string cLogSeek;
    protected byte nCallerId;

    protected string cOriginal;

    /// <summary>
    /// Lets the caller set cLogCount before the window shows, so FillControls loads that entry; the
    /// setter casts the value to string.
    /// </summary>
    public virtual __Usual LogCount
    {
        get { return cLogCount; }
        set { cLogCount = (string)value; }
    }

    /// <summary>
    /// Forwards only the first argument, or NIL when none is given, to the base handler; adds no
    /// behaviour of its own.
    /// </summary>
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;

        base.EditChange(oControlEvent);

        return __Usual._NIL;
    }

    /// <summary>
    /// Acts only when a control loses focus. lGotFocus marks that the totals must be recomputed
    /// rather than recording focus state; it is set for the admin field, for any amount field, and
    /// for a code field left empty.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
        object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
        Control oControl;
        bool lGotFocus;
        string cName;

        // The control is needed to read its NameSym, which is compared below against upper-case
        // control names.
        oControl = oEvent == null ? null : (Control)__Usual.ToObject(IVarGet(oEvent, "Control"));
        lGotFocus = false;

        base.EditFocusChange(oEditFocusChangeEvent);

        if (!(bool)IVarGet(oEvent, "GotFocus"))
        {
            cName = Symbol2String((__Symbol)oControl.NameSym);

            if (cName == "ADMINSLE")
            {
                lGotFocus = true;
            }
            else if (cName == "FAMOUNT1SLE" || cName == "FAMOUNT2SLE" ||
                cName == "FAMOUNT3SLE" || cName == "FAMOUNT4SLE")
            {
                lGotFocus = true;
            }
            else if (cName == "EAMOUNT1SLE" || cName == "EAMOUNT2SLE" ||
                cName == "EAMOUNT3SLE" || cName == "EAMOUNT4SLE")
            {
                lGotFocus = true;
            }
            else if (cName == "FCODE1SLE")
            {
                // An empty code disables its amount and zeroes it, so the totals never include an
                // amount without a code; a filled code only re-enables the amount and leaves the
                // totals alone.
                if (Empty(oDCFCode1SLE.Buffer))
                {
                    oDCFAmount1SLE.Disable();
                    oDCFAmount1SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCFAmount1SLE.Enable();
                }
            }
            else if (cName == "FCODE2SLE")
            {
                if (Empty(oDCFCode2SLE.Buffer))
                {
                    oDCFAmount2SLE.Disable();
                    oDCFAmount2SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCFAmount2SLE.Enable();
                }
            }
            else if (cName == "FCODE3SLE")
            {
                if (Empty(oDCFCode3SLE.Buffer))
                {
                    oDCFAmount3SLE.Disable();
                    oDCFAmount3SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCFAmount3SLE.Enable();
                }
            }
            else if (cName == "FCODE4SLE")
            {
                if (Empty(oDCFCode4SLE.Buffer))
                {
                    oDCFAmount4SLE.Disable();
                    oDCFAmount4SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCFAmount4SLE.Enable();
                }
            }
            else if (cName == "ECODE1SLE")
            {
                if (Empty(oDCECode1SLE.Buffer))
                {
                    oDCEAmount1SLE.Disable();
                    oDCEAmount1SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCEAmount1SLE.Enable();
                }
            }
            else if (cName == "ECODE2SLE")
            {
                if (Empty(oDCECode2SLE.Buffer))
                {
                    oDCEAmount2SLE.Disable();
                    oDCEAmount2SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCEAmount2SLE.Enable();
                }
            }
            else if (cName == "ECODE3SLE")
            {
                if (Empty(oDCECode3SLE.Buffer))
                {
                    oDCEAmount3SLE.Disable();
                    oDCEAmount3SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCEAmount3SLE.Enable();
                }
            }
            else if (cName == "ECODE4SLE")
            {
                if (Empty(oDCECode4SLE.Buffer))
                {
                    oDCEAmount4SLE.Disable();
                    oDCEAmount4SLE.Buffer = 0;
                    lGotFocus = true;
                }
                else
                {
                    oDCEAmount4SLE.Enable();
                }
            }

            if (lGotFocus)
            {
                // Subtotals are formatted to width 10 with 2 decimals; for example F amounts 100,
                // 50, 0 and 0 give a fund-raising subtotal of 150.00.
                oDCFxFTotal.Buffer = ZipCodes.Functions.NtoC((__Float)(oDCFAmount1SLE.Buffer + oDCFAmount2SLE.Buffer + oDCFAmount3SLE.Buffer + oDCFAmount4SLE.Buffer), 10, 2);
                oDCFxETotal.Buffer = ZipCodes.Functions.NtoC((__Float)(oDCEAmount1SLE.Buffer + oDCEAmount2SLE.Buffer + oDCEAmount3SLE.Buffer + oDCEAmount4SLE.Buffer), 10, 2);
                // The total parses both subtotal texts back with Val and adds the numeric admin
                // buffer, so it depends on the two lines above running first.
                oDCFxTotal.Buffer = ZipCodes.Functions.NtoC((__Float)(Val((string)oDCFxFTotal.Buffer) + Val((string)oDCFxETotal.Buffer) + oDCAdminSLE.Buffer), 10, 2);
                // Example: a total of 200.00 against a caller amount of 250.00 shows -50.00.
                oDCFxDifference.Buffer = ZipCodes.Functions.NtoC((__Float)(Val((string)oDCFxTotal.Buffer) - Val((string)oDCFxAmount.Buffer)), 10, 2);
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Resets every input to blank or zero, then, in edit mode, loads the stored entry and
    /// recomputes all totals. nEditMode, which SaveEdits later reads, is 0 for a new entry and 1
    /// for an existing one.
    /// </summary>
    public virtual __Usual FillControls(params __Usual[] args)
    {
        string cBuffer = "";
        string cCode = "";

        cBuffer = Space(0);
        nEditMode = 0;

        oDCDate1SLE.Buffer = CToD(Space(10));
        oDCDate2SLE.Buffer = CToD(Space(10));
        oDCAdminSLE.Buffer = 0;
        oDCFCode1SLE.Buffer = Space(0);
        oDCFCode1DSLE.Buffer = Space(0);
        oDCFAmount1SLE.Buffer = 0;
        oDCFCode2SLE.Buffer = Space(0);
        oDCFCode2DSLE.Buffer = Space(0);
        oDCFAmount2SLE.Buffer = 0;
        oDCFCode3SLE.Buffer = Space(0);
        oDCFCode3DSLE.Buffer = Space(0);
        oDCFAmount3SLE.Buffer = 0;
        oDCFCode4SLE.Buffer = Space(0);
        oDCFCode4DSLE.Buffer = Space(0);
        oDCFAmount4SLE.Buffer = 0;
        oDCECode1SLE.Buffer = Space(0);
        oDCECode1DSLE.Buffer = Space(0);
        oDCEAmount1SLE.Buffer = 0;
        oDCECode2SLE.Buffer = Space(0);
        oDCECode2DSLE.Buffer = Space(0);
        oDCEAmount2SLE.Buffer = 0;
        oDCECode3SLE.Buffer = Space(0);
        oDCECode3DSLE.Buffer = Space(0);
        oDCEAmount3SLE.Buffer = 0;
        oDCECode4SLE.Buffer = Space(0);
        oDCECode4DSLE.Buffer = Space(0);
        oDCEAmount4SLE.Buffer = 0;

        // The global code table is searched below with "C" plus the code, which needs its "CODE"
        // order.
        ZipCodes.Functions.GLOoIVCODES0.SetOrder("CODE");

        // Edit mode is chosen only when cLogCount is non-empty; the key is cClientNo followed by
        // the 8-character cLogCount.
        if (!Empty(cLogCount))
        {
            oLogHis.SetOrder("LOG");
            nEditMode = 1;          // Edit Mode

            if (!(bool)oLogHis.Seek(cClientNo + cLogCount, false, false))
            {
                ZipCodes.Functions.MsgBox(cClientNo + cLogCount + " not found.", "FillControls");
            }
        }

        if (nEditMode == 1)
        {
            // Joins F17LOG from consecutive records that share the client and PLG values, so an
            // entry spread over several records is rebuilt as one string before slicing.
            while (__Usual.__InexactEquals(oLogHis.FIELDGET("F17ANO"), cClientNo) &&
                __Usual.__InexactEquals(oLogHis.FIELDGET("F17PLG"), cLogCount) &&
                !(bool)oLogHis.EoF)
            {
                cBuffer = (string)(cBuffer + oLogHis.FIELDGET("F17LOG"));
                oLogHis.Skip(1);
            }

            // Fixed layout, 1-based: 1-30 label, 31-38 and 39-46 dates as yyyymmdd, 47-56 admin,
            // then eight 15-character slots of a 5-character code and a 10-character amount
            // starting at 57, 72, 87, 102, 117, 132, 147 and 162. For example the fourth F slot
            // starts at 57 + 3 * 15 = 102, so its amount starts at 107. SaveEdits writes this same
            // layout.
            oDCDate1SLE.Buffer = SToD(SubStr3(cBuffer, 31, 8));
            oDCDate2SLE.Buffer = SToD(SubStr3(cBuffer, 39, 8));
            oDCAdminSLE.Buffer = Val(SubStr3(cBuffer, 47, 10));

            cCode = SubStr3(cBuffer, 57, 5);
            // A slot is loaded only when its code is non-blank and found in the code table;
            // otherwise the code stays blank and the amount stays 0, so a code missing from the
            // table also drops its amount from the totals.
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCFCode1SLE.Buffer = RTrim(cCode);
                oDCFCode1DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCFAmount1SLE.Buffer = Val(SubStr3(cBuffer, 62, 10));
            }

            cCode = SubStr3(cBuffer, 72, 5);
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCFCode2SLE.Buffer = RTrim(cCode);
                oDCFCode2DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCFAmount2SLE.Buffer = Val(SubStr3(cBuffer, 77, 10));
            }

            cCode = SubStr3(cBuffer, 87, 5);
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCFCode3SLE.Buffer = RTrim(cCode);
                oDCFCode3DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCFAmount3SLE.Buffer = Val(SubStr3(cBuffer, 92, 10));
            }

            cCode = SubStr3(cBuffer, 102, 5);
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCFCode4SLE.Buffer = RTrim(cCode);
                oDCFCode4DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCFAmount4SLE.Buffer = Val(SubStr3(cBuffer, 107, 10));
            }

            cCode = SubStr3(cBuffer, 117, 5);
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCECode1SLE.Buffer = RTrim(cCode);
                oDCECode1DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCEAmount1SLE.Buffer = Val(SubStr3(cBuffer, 122, 10));
            }

            cCode = SubStr3(cBuffer, 132, 5);
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCECode2SLE.Buffer = RTrim(cCode);
                oDCECode2DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCEAmount2SLE.Buffer = Val(SubStr3(cBuffer, 137, 10));
            }

            cCode = SubStr3(cBuffer, 147, 5);
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCECode3SLE.Buffer = RTrim(cCode);
                oDCECode3DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCEAmount3SLE.Buffer = Val(SubStr3(cBuffer, 152, 10));
            }

            cCode = SubStr3(cBuffer, 162, 5);
            if (!Empty(cCode) && (bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
            {
                oDCECode4SLE.Buffer = RTrim(cCode);
                oDCECode4DSLE.Buffer = RTrim((string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET("FDESC"));
                oDCEAmount4SLE.Buffer = Val(SubStr3(cBuffer, 167, 10));
            }
        }

        // Totals are recomputed from whatever was loaded, in the same order as in EditFocusChange:
        // subtotals, then total, then difference.
        oDCFxFTotal.Buffer = ZipCodes.Functions.NtoC((__Float)(oDCFAmount1SLE.Buffer + oDCFAmount2SLE.Buffer + oDCFAmount3SLE.Buffer + oDCFAmount4SLE.Buffer), 10, 2);
        oDCFxETotal.Buffer = ZipCodes.Functions.NtoC((__Float)(oDCEAmount1SLE.Buffer + oDCEAmount2SLE.Buffer + oDCEAmount3SLE.Buffer + oDCEAmount4SLE.Buffer), 10, 2);
        oDCFxTotal.Buffer = ZipCodes.Functions.NtoC((__Float)(Val((string)oDCFxFTotal.Buffer) + Val((string)oDCFxETotal.Buffer) + oDCAdminSLE.Buffer), 10, 2);
        oDCFxDifference.Buffer = ZipCodes.Functions.NtoC((__Float)(Val((string)oDCFxTotal.Buffer) - Val((string)oDCFxAmount.Buffer)), 10, 2);

        if (!Empty(oDCDate1SLE.Buffer) && !Empty(oDCDate2SLE.Buffer))
        {
            oCCPBRecalc.Show();
        }
        else
        {
            oCCPBRecalc.Show();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Positional arguments are name, date, amount, log table, date-ordered table and a third table
    /// passed on to the helpers in PBRecalc. These must be set before XPreShow runs, because
    /// FillControls and SaveEdits use oLogHis and every total reads oDCFxAmount.
    /// </summary>
    public virtual __Usual InitValues(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual cName = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual dDate = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual nAmount = nArgs >= 3 ? args[2] : __Usual._NIL;
        // These locals shadow the fields of the same names, which is why the assignments below go
        // through this.
        __Usual oLogHis = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual oEopnKsh = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual oComKsh = nArgs >= 6 ? args[5] : __Usual._NIL;

        oDCFxName.Buffer = cName;
        oDCFxDate.Buffer = DToC((__Date)dDate);
        // Formatted to width 10 with 2 decimals, matching the width of the other total texts it is
        // later compared with.
        oDCFxAmount.Buffer = Str3((__Float)nAmount, 10, 2);

        this.oLogHis = (XUseFile)__Usual.ToObject(oLogHis);
        this.dLogDate = (__Date)dDate;
        this.oEopnKsh = (XUseFile)__Usual.ToObject(oEopnKsh);
        this.oComKsh = (XUseFile)__Usual.ToObject(oComKsh);

        // The client number read from the parent's cClient is the prefix of every oLogHis key used
        // for seeking.
        cClientNo = (string)IVarGet(oParentWD, "cClient");
        return __Usual._NIL;
    }

    /// <summary>
    /// Rebuilds the breakdown from the date-ordered table between Date1SLE and Date2SLE. It sums
    /// the share-adjusted amounts per code, then routes each code to an exempt slot, a fund-raising
    /// slot or the admin amount, and finally rewrites all totals.
    /// </summary>
    public virtual __Usual PBRecalc(params __Usual[] args)
    {
        string cPopCode;
        string cDescription;
        string cCommStatus;
        __Float nAmount;
        __Array aFedShare;
        __Array aTotals;
        __Array aShares;
        __Array aJFCodes;
        uint nArray;
        int nRow;
        __Float nPop;
        __Float nExempt;
        __Float nDirect;
        byte nFread;
        byte nEread;
        string cOldHelp;

        this.Pointer = new __Usual(new Pointer(5));
        // Saves the active order name so it can be restored once the scan under "DATE" ends.
        cCommStatus = (string)oEopnKsh.OrderInfo(DBOI_NAME);

        aFedShare = new __Array();
        aTotals = new __Array();
        // The joint-fund codes and share table are built once and passed to H4Select and FedShare
        // for every record.
        aJFCodes = ZipCodes.Functions.XJointFedArray(false);
        aShares = ZipCodes.Functions.XFillShares();

        // Saves the help text so it can be restored after the wait message.
        cOldHelp = (string)oDCFxHelp.Buffer;
        oDCFxHelp.Buffer = "Calculating ... Please Wait";

        oEopnKsh.SetOrder("DATE");
        // The start date is given as yyyymmdd text to match the "DATE" order key.
        oEopnKsh.Seek(DToS((__Date)oDCDate1SLE.Buffer), true, false);

        // Stops at the first record whose ODATE is after the end date, or at end of file.
        while (oEopnKsh.FIELDGET("ODATE") <= oDCDate2SLE.Buffer && !(bool)oEopnKsh.EoF)
        {
            nAmount = ZipCodes.Functions.H4Select((__Date)oDCDate1SLE.Buffer, (__Date)oDCDate2SLE.Buffer, oEopnKsh, oComKsh, aJFCodes, aShares);
            // A record counts only when H4Select returns non-zero; its result is then replaced by
            // the record's own OAMT.
            if (nAmount != 0)
            {
                cPopCode = (string)("C" + oEopnKsh.FIELDGET("OPROG"));
                nAmount = (__Float)oEopnKsh.FIELDGET("OAMT");
                aFedShare = ZipCodes.Functions.FedShare(aShares, cPopCode, oComKsh);
                cDescription = (string)aFedShare[0];
                // Multiplies by the factor in the second element of the FedShare result, formats
                // to width 9 with 2 decimals, then parses and rounds to 2 places; for example
                // 100.00 times 0.35 gives 35.00.
                nAmount = (__Float)Round(Val(Str3(nAmount * (__Float)aFedShare[1], 9, 2)), 2);

                nArray = 0;
                // Linear search over rows of {code without the leading "C", running sum,
                // description}; nArray stays 0 when no row has this code.
                for (uint nItem = 1; nItem <= ALen(aTotals) && nArray == 0; nItem++)
                {
                    if (__Usual.__InexactEquals(aTotals[(int)nItem - 1, 0], SubStr2(cPopCode, 2)))
                    {
                        nArray = nItem;
                    }
                }

                if (nArray == 0)
                {
                    // A new code gets a row with sum 0, so the add below is the same for new and
                    // existing rows.
                    AAdd(aTotals, new __Array(new __Usual[] { SubStr2(cPopCode, 2), 0, cDescription }));
                    nArray = ALen(aTotals);
                }
                aTotals[(int)nArray - 1, 1] = aTotals[(int)nArray - 1, 1] + nAmount;
            }

            oEopnKsh.Skip(1);
        }

        nPop = 0; nDirect = 0; nExempt = 0; nEread = 0; nFread = 0;

        for (nArray = 1; nArray <= ALen(aTotals); nArray++)
        {
            nRow = (int)nArray - 1;
            // Rows whose description passes Instr("ED", ...) fill exempt slots in the order they
            // were first seen; a fifth and later row still adds to the exempt sum but is not shown
            // in any slot.
            if (Instr("ED", (string)aTotals[nRow, 2]))
            {
                nEread++;
                if (nEread == 1)
                {
                    oDCECode1SLE.Buffer = aTotals[nRow, 0];
                    oDCEAmount1SLE.Buffer = aTotals[nRow, 1];
                }
                else if (nEread == 2)
                {
                    oDCECode2SLE.Buffer = aTotals[nRow, 0];
                    oDCEAmount2SLE.Buffer = aTotals[nRow, 1];
                }
                else if (nEread == 3)
                {
                    oDCECode3SLE.Buffer = aTotals[nRow, 0];
                    oDCEAmount3SLE.Buffer = aTotals[nRow, 1];
                }
                else if (nEread == 4)
                {
                    oDCECode4SLE.Buffer = aTotals[nRow, 0];
                    oDCEAmount4SLE.Buffer = aTotals[nRow, 1];
                }
                nExempt = (__Float)(nExempt + aTotals[nRow, 1]);
            }
            else if (__Usual.__InexactEquals(aTotals[nRow, 2], "F"))
            {
                nFread++;
                if (nFread == 1)
                {
                    oDCFCode1SLE.Buffer = aTotals[nRow, 0];
                    oDCFAmount1SLE.Buffer = aTotals[nRow, 1];
                }
                else if (nFread == 2)
                {
                    oDCFCode2SLE.Buffer = aTotals[nRow, 0];
                    oDCFAmount2SLE.Buffer = aTotals[nRow, 1];
                }
                else if (nFread == 3)
                {
                    oDCFCode3SLE.Buffer = aTotals[nRow, 0];
                    oDCFAmount3SLE.Buffer = aTotals[nRow, 1];
                }
                else if (nFread == 4)
                {
                    oDCFCode4SLE.Buffer = aTotals[nRow, 0];
                    oDCFAmount4SLE.Buffer = aTotals[nRow, 1];
                }
                nDirect = (__Float)(nDirect + aTotals[nRow, 1]);
            }
            else
            {
                // Every other row goes to the admin amount.
                nPop = (__Float)(nPop + aTotals[nRow, 1]);
            }
        }
        oEopnKsh.SetOrder(cCommStatus);

        // The subtotals come straight from the sums here rather than from the slot fields, so rows
        // beyond the fourth slot are still counted.
        oDCAdminSLE.Buffer = nPop;
        oDCFxFTotal.Buffer = ZipCodes.Functions.NtoC(nDirect, 10, 2);
        oDCFxETotal.Buffer = ZipCodes.Functions.NtoC(nExempt, 10, 2);
        oDCFxTotal.Buffer = ZipCodes.Functions.NtoC(nPop + nDirect + nExempt, 10, 2);
        oDCFxDifference.Buffer = ZipCodes.Functions.NtoC((__Float)(Val((string)oDCFxTotal.Buffer) - Val((string)oDCFxAmount.Buffer)), 10, 2);

        oDCFxHelp.Buffer = cOldHelp;
        this.Pointer = new __Usual(new Pointer(6));

        return __Usual._NIL;
    }

    /// <summary>
    /// Returns false to keep the window open and true to let it close. A new entry gets the next
    /// PLG number and a new record; an existing entry is found again by key and overwritten with
    /// one rebuilt F17LOG text.
    /// </summary>
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cBuffer;
        ushort nCounter;

        // Validation failure keeps the window open; XValidFields has already moved focus.
        if (!(bool)XValidFields())
        {
            return false;       // STAY
        }

        // A new entry with no codes and no admin amount closes without writing anything.
        if (Empty(oDCFCode1SLE.Buffer + oDCFCode2SLE.Buffer +
                oDCFCode3SLE.Buffer + oDCFCode4SLE.Buffer + oDCECode1SLE.Buffer +
                oDCECode2SLE.Buffer + oDCECode3SLE.Buffer + oDCECode4SLE.Buffer) &&
            oDCAdminSLE.Buffer == 0)
        {
            if (nEditMode == 0)
            {
                return true;
            }
        }

        // Closing is blocked while the record is written and allowed again just before the
        // successful return.
        this.CannotCloseWindow();

        oLogHis.SetOrder("LOG");

        if (nEditMode == 0)     // Append
        {
            // Get the next PLG number
            cLogCount = PadL(AllTrim(Str(ZipCodes.Functions.XGiveMeANumber(String2Symbol("PLG")))), 8, " ");

            oLogHis.LockAppend();
            oLogHis.FIELDPUT("F17ANO", nClientNo);
            oLogHis.FIELDPUT("F17PLG", cLogCount);
            oLogHis.FIELDPUT("F17TIP", "C");
            oLogHis.XReplQ();
        }
        else
        {
            if (!(bool)oLogHis.Seek(cClientNo + cLogCount, false, false))
            {
                ZipCodes.Functions.MsgBox("The system could not find the stored H3 record.  Contact technical support.", "Record Not Found");
                return false;
            }
            // Edit mode locks the found record; append mode holds the record added by LockAppend.
            oLogHis.RecLock();
        }

        // Builds the layout read by FillControls: 30 + 8 + 8 + 10 + 8 * 15 = 176 characters. Codes
        // are padded to 5 characters, and each amount has to come out 10 characters wide or later
        // offsets shift.
        cBuffer = PadR("SCHED H3", 30, " ");

        cBuffer = cBuffer + DToS((__Date)oDCDate1SLE.Buffer);
        cBuffer = cBuffer + DToS((__Date)oDCDate2SLE.Buffer);
        cBuffer = cBuffer + ZipCodes.Functions.NtoC((__Float)oDCAdminSLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCFCode1SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCFAmount1SLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCFCode2SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCFAmount2SLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCFCode3SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCFAmount3SLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCFCode4SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCFAmount4SLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCECode1SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCEAmount1SLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCECode2SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCEAmount2SLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCECode3SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCEAmount3SLE.Buffer, 10, 2);
        cBuffer = cBuffer + PadR(oDCECode4SLE.Buffer, 5, " ") + ZipCodes.Functions.NtoC((__Float)oDCEAmount4SLE.Buffer, 10, 2);

        // The whole text goes into one record with counter 1, although FillControls can also join
        // several records.
        nCounter = 1;

        oLogHis.FIELDPUT("F17DATE", dLogDate);
        oLogHis.FIELDPUT("F17CNT", Str2(nCounter, 3));
        oLogHis.FIELDPUT("F17LOG", cBuffer);
        oLogHis.XReplDT();

        oLogHis.RecUnLock();
        oLogHis.Commit();

        // Gives the parent the PLG number so it can refer to this entry.
        Send(ParentWd, "GetPlgNumber", cLogCount);
        this.CanCloseWindow();

        return true;
    }

    /// <summary>
    /// Runs before the window appears: sets numeric masks, links each code to its description
    /// field, points all inputs at the shared help line with their messages, loads the data, and
    /// disables amounts for empty codes.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Allows up to 7 integer digits and 2 decimals, which fits the 10-character amount fields
        // in the stored layout.
        oDCFAmount1SLE.Picture = "9999999.99";
        oDCFAmount2SLE.Picture = "9999999.99";
        oDCFAmount3SLE.Picture = "9999999.99";
        oDCFAmount4SLE.Picture = "9999999.99";
        oDCEAmount1SLE.Picture = "9999999.99";
        oDCEAmount2SLE.Picture = "9999999.99";
        oDCEAmount3SLE.Picture = "9999999.99";
        oDCEAmount4SLE.Picture = "9999999.99";
        oDCAdminSLE.Picture    = "9999999.99";

        // Links each code field to the description control beside it.
        oDCFCode1SLE.DescControl = new __Usual(oDCFCode1DSLE);
        oDCFCode2SLE.DescControl = new __Usual(oDCFCode2DSLE);
        oDCFCode3SLE.DescControl = new __Usual(oDCFCode3DSLE);
        oDCFCode4SLE.DescControl = new __Usual(oDCFCode4DSLE);
        oDCECode1SLE.DescControl = new __Usual(oDCECode1DSLE);
        oDCECode2SLE.DescControl = new __Usual(oDCECode2DSLE);
        oDCECode3SLE.DescControl = new __Usual(oDCECode3DSLE);
        oDCECode4SLE.DescControl = new __Usual(oDCECode4DSLE);

        oDCDate1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCAdminSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode1DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFAmount1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode2DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFAmount2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode3SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode3DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFAmount3SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode4SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFCode4DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFAmount4SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode1DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCEAmount1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode2DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCEAmount2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode3SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode3DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCEAmount3SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode4SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCECode4DSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCEAmount4SLE.ParentFx = new __Usual(oDCFxHelp);

        oDCDate1SLE.ParentMs =
            "If you want the program to calculate the breakdown, enter the beginning date of the period to which this item applies.";
        oDCDate2SLE.ParentMs =
            "If you want the program to calculate the breakdown, enter the ending date of the period to which this item applies.";
        oDCAdminSLE.ParentMs = "Enter the amount that should be applied to Administrative.";
        oDCFCode1SLE.ParentMs = "Enter the Contribution Code that relates to a Fund-Raising event.";
        oDCFCode2SLE.ParentMs = "Enter the Contribution Code that relates to a Fund-Raising event.";
        oDCFCode3SLE.ParentMs = "Enter the Contribution Code that relates to a Fund-Raising event.";
        oDCFCode4SLE.ParentMs = "Enter the Contribution Code that relates to a Fund-Raising event.";
        oDCFCode1DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCFCode2DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCFCode3DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCFCode4DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCFAmount1SLE.ParentMs =
            "Enter the amount applied to this event.";
        oDCFAmount2SLE.ParentMs =
            "Enter the amount applied to this event.";
        oDCFAmount3SLE.ParentMs =
            "Enter the amount applied to this event.";
        oDCFAmount4SLE.ParentMs =
            "Enter the amount applied to this event.";
        oDCECode1SLE.ParentMs = "Enter the Contribution Code that relates to a Candidate Support or Exempt event.";
        oDCECode2SLE.ParentMs = "Enter the Contribution Code that relates to a Candidate Support or Exempt event.";
        oDCECode3SLE.ParentMs = "Enter the Contribution Code that relates to a Candidate Support or Exempt event.";
        oDCECode4SLE.ParentMs = "Enter the Contribution Code that relates to a Candidate Support or Exempt event.";
        oDCECode1DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCECode2DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCECode3DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCECode4DSLE.ParentMs =
            "Enter the description of the event code.";
        oDCEAmount1SLE.ParentMs =
            "Enter the amount applied to this event.";
        oDCEAmount2SLE.ParentMs =
            "Enter the amount applied to this event.";
        oDCEAmount3SLE.ParentMs =
            "Enter the amount applied to this event.";
        oDCEAmount4SLE.ParentMs =
            "Enter the amount applied to this event.";

        // Loads the data before the loop of checks below, so each amount is disabled and zeroed
        // only when its code is still empty after loading; this is the same rule EditFocusChange
        // applies.
        FillControls();
        if (Empty(oDCFCode1SLE.Buffer))
        {
            oDCFAmount1SLE.Disable();
            oDCFAmount1SLE.Buffer = 0;
        }
        if (Empty(oDCFCode2SLE.Buffer))
        {
            oDCFAmount2SLE.Disable();
            oDCFAmount2SLE.Buffer = 0;
        }
        if (Empty(oDCFCode3SLE.Buffer))
        {
            oDCFAmount3SLE.Disable();
            oDCFAmount3SLE.Buffer = 0;
        }
        if (Empty(oDCFCode4SLE.Buffer))
        {
            oDCFAmount4SLE.Disable();
            oDCFAmount4SLE.Buffer = 0;
        }
        if (Empty(oDCECode1SLE.Buffer))
        {
            oDCEAmount1SLE.Disable();
            oDCEAmount1SLE.Buffer = 0;
        }
        if (Empty(oDCECode2SLE.Buffer))
        {
            oDCEAmount2SLE.Disable();
            oDCEAmount2SLE.Buffer = 0;
        }
        if (Empty(oDCECode3SLE.Buffer))
        {
            oDCEAmount3SLE.Disable();
            oDCEAmount3SLE.Buffer = 0;
        }
        if (Empty(oDCECode4SLE.Buffer))
        {
            oDCEAmount4SLE.Disable();
            oDCEAmount4SLE.Buffer = 0;
        }

        return true;
    }

    /// <summary>
    /// Compares the texts parsed with Val, so amounts must match to the cent. A zero total is
    /// refused. A mismatch asks whether to replace the caller's amount: yes writes the total to the
    /// parent's Amount and passes, no moves focus and fails.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if (Val((string)oDCFxTotal.Buffer) == 0)
        {
            ZipCodes.Functions.MsgBox("You must enter either an Administrative, Direct or Exempt amount.", "Nothing Entered");
            oDCAdminSLE.SetFocus();
            return false;
        }
        else if (Val((string)oDCFxAmount.Buffer) != Val((string)oDCFxTotal.Buffer))
        {
            // Example: a caller amount of 250.00 with entries adding up to 200.00 offers to
            // replace 250.00 with 200.00.
            if (ZipCodes.Functions.YesNoBox("The amount entered is $" + AllTrim((string)oDCFxAmount.Buffer) +
                    ".  The amounts entered here add up to " +
                    AllTrim((string)oDCFxTotal.Buffer) +
                    ".  Do you wish to replace the originally-entered amount with " +
                    LTrim((string)oDCFxTotal.Buffer) + "?", "Amounts don't add up"))
            {
                IVarPut(oParentWD, "Amount", Val((string)oDCFxTotal.Buffer));
                return true;
            }
            else
            {
                // Focus goes to the first non-zero amount in the order F1 to F4, then E1 to E4, or
                // to the admin field when all of them are zero.
                if (oDCFAmount1SLE.Buffer != 0)
                {
                    oDCFAmount1SLE.SetFocus();
                }
                else if (oDCFAmount2SLE.Buffer != 0)
                {
                    oDCFAmount2SLE.SetFocus();
                }
                else if (oDCFAmount3SLE.Buffer != 0)
                {
                    oDCFAmount3SLE.SetFocus();
                }
                else if (oDCFAmount4SLE.Buffer != 0)
                {
                    oDCFAmount4SLE.SetFocus();
                }
                else if (oDCEAmount1SLE.Buffer != 0)
                {
                    oDCEAmount1SLE.SetFocus();
                }
                else if (oDCEAmount2SLE.Buffer != 0)
                {
                    oDCEAmount2SLE.SetFocus();
                }
                else if (oDCEAmount3SLE.Buffer != 0)
                {
                    oDCEAmount3SLE.SetFocus();
                }
                else if (oDCEAmount4SLE.Buffer != 0)
                {
                    oDCEAmount4SLE.SetFocus();
                }
                else
                {
                    oDCAdminSLE.SetFocus();
                }
                return false;
            }
        }
        return true;
    }
}
