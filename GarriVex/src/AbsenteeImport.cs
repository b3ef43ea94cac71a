/*
 * Imports rows into a master table and records per-row category dates for four categories:
 * request, mail, return and early. AddChange12 handles one row. It fills the address, district and
 * name values through helper calls, then either appends a new master record or updates the current
 * one. It stores a separate mailing address in a second table when that address differs, and calls
 * UpdateList for each checked category that has a date. The button handlers enable or disable each
 * category's controls; when lOneCode is set, checking one category clears the other three. The row
 * code and the handlers share the four checkboxes, the code strings cRequest, cMail, cReturn and
 * cEarly, lMarkVote, and the nNextAno counter.
 */
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class AbsenteeImport : MergeImport
{
    protected XComboBox oDCImportTypeCMB;
    protected GroupBox oDCImportTypeGB;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBSelect;
    protected PushButton oCCPBExcel;
    /// <summary>
    /// Each category has a checkbox, a list entry, a description and a date entry; AddChange12
    /// reads only the checkbox state, so an unchecked category is skipped even if its date is
    /// filled.
    /// </summary>
    protected XCheckBox10 oDCRequestCBX;
    protected XListSLE oDCRequestSLE;
    protected XDescControl oDCRequestDSLE;
    protected XDateSLE oDCRequestDateSLE;
    protected XCheckBox10 oDCMailCBX;
    protected XListSLE oDCMailSLE;
    protected XDescControl oDCMailDSLE;
    protected XDateSLE oDCMailDateSLE;
    protected XCheckBox10 oDCReturnCBX;
    protected XListSLE oDCReturnSLE;
    protected XDescControl oDCReturnDSLE;
    protected XDateSLE oDCReturnDateSLE;
    protected XCheckBox10 oDCEarlyCBX;
    protected XListSLE oDCEarlySLE;
    protected XDescControl oDCEarlyDSLE;
    protected XDateSLE oDCEarlyDateSLE;
    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancel;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected FixedText oDCImportNameFx;
    protected XFixedText10 oDCInFileFx;
    protected XFixedText10 oDCFxInFile;
    protected XFixedText10 oDCProcessedFx;
    protected XFixedText10 oDCFxProcessed;
    protected XFixedText10 oDCAddedFx;
    protected XFixedText10 oDCFxAdded;
    protected XFixedText10 oDCUpdatedFx;
    protected XFixedText10 oDCFxUpdated;
    protected XFixedText oDCFxInfo;
    protected FixedText oDCRoutineFx;

    /// <summary>
    /// When true, ButtonClick2 unchecks and disables every category other than the one just
    /// checked.
    /// </summary>
    private bool lOneCode = false;
    /// <summary>
    /// When true, a processed return or early date also overwrites the first character of the
    /// master record's votes field with A or E.
    /// </summary>
    private bool lMarkVote = false;
    private bool lProcessing = false;
    /// <summary>
    /// Passed as the first argument to FillAddrData, so it selects how the row's address columns
    /// are read.
    /// </summary>
    private string cImportType;
    private XSepCity oSepCity;
    /// <summary>
    /// Category codes handed to UpdateList; AddChange12 reads them but never assigns them.
    /// </summary>
    private string cRequest;
    private string cMail;
    private string cReturn;
    private string cEarly;

    /// <summary>
    /// Positional arguments: nAdd, row array, parser, cHW, the five name parts, SSN, county, then
    /// the request, mail, return and early dates. Returns true, and writes the possibly lowercased
    /// name parts back into args slots 4 to 8.
    /// </summary>
    public virtual __Usual AddChange12(params __Usual[] args)
    {
        // A null args array gives nArgs 0, so every parameter becomes NIL and the finally block
        // writes nothing back.
        int nArgs = args != null ? args.Length : 0;
        __Usual nAdd = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual aTemArr = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual oParse = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cHW = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual cPrefix = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual cFName = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual cMName = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual cLName = nArgs >= 8 ? args[7] : __Usual._NIL;
        __Usual cSuffix = nArgs >= 9 ? args[8] : __Usual._NIL;
        __Usual cSSN = nArgs >= 10 ? args[9] : __Usual._NIL;
        __Usual cCounty = nArgs >= 11 ? args[10] : __Usual._NIL;
        __Usual dReqDate = nArgs >= 12 ? args[11] : __Usual._NIL;
        __Usual dMailDate = nArgs >= 13 ? args[12] : __Usual._NIL;
        __Usual dReturnDate = nArgs >= 14 ? args[13] : __Usual._NIL;
        __Usual dEarlyDate = nArgs >= 15 ? args[14] : __Usual._NIL;
        try
        {
            int nAno;
            string cAdd1 = "";
            string cAdd2 = "";
            string cAdd3 = "";
            string cAdd4 = "";
            string cAdd5 = "";
            string cMadd1 = "";
            string cMadd2 = "";
            string cMadd3 = "";
            string cMadd4 = "";
            string cMadd5 = "";
            int nCong, nSenate, nHouse;
            string cT1 = "";
            string cPctCode = "";
            string cMunTwp = "";
            string cWard = "";
            string cPct = "";
            string cParty = "";

            // Every address value starts empty before FillAddrData runs, so a slot it does not set
            // stays empty rather than holding a previous row's value.
            cAdd1 = Space(0);
            cAdd2 = Space(0);
            cAdd3 = Space(0);
            cAdd4 = Space(0);
            cAdd5 = Space(0);
            cMadd1 = Space(0);
            cMadd2 = Space(0);
            cMadd3 = Space(0);
            cMadd4 = Space(0);
            cMadd5 = Space(0);

            // The array carries values both ways: FillAddrData fills slots 3 to 7 with the
            // residence address and slots 8 to 12 with the mailing address, and the results are
            // read back from those same indices.
            __Usual[] addrArgs = new __Usual[] { cImportType, aTemArr, cHW,
                (__Usual)cAdd1, (__Usual)cAdd2, (__Usual)cAdd3,
                (__Usual)cAdd4, (__Usual)cAdd5,
                (__Usual)cMadd1, (__Usual)cMadd2, (__Usual)cMadd3,
                (__Usual)cMadd4, (__Usual)cMadd5 };
            FillAddrData(addrArgs);
            cAdd1 = (string)addrArgs[3];
            cAdd2 = (string)addrArgs[4];
            cAdd3 = (string)addrArgs[5];
            cAdd4 = (string)addrArgs[6];
            cAdd5 = (string)addrArgs[7];
            cMadd1 = (string)addrArgs[8];
            cMadd2 = (string)addrArgs[9];
            cMadd3 = (string)addrArgs[10];
            cMadd4 = (string)addrArgs[11];
            cMadd5 = (string)addrArgs[12];

            nCong = 0;
            nSenate = 0;
            nHouse = 0;
            cT1 = Space(0);
            cMunTwp = Space(0);
            cWard = Space(0);
            cPct = Space(0);
            cParty = Space(0);

            // FillOtherData follows the same pattern: slots 2 to 7 return strings and slots 8 to
            // 10 return the three district numbers, which the code casts to int.
            __Usual[] otherArgs = new __Usual[] { aTemArr, oParse,
                (__Usual)cT1, (__Usual)cPctCode, (__Usual)cMunTwp,
                (__Usual)cWard, (__Usual)cPct, (__Usual)cParty,
                (__Usual)nCong, (__Usual)nSenate, (__Usual)nHouse };
            FillOtherData(otherArgs);
            cT1 = (string)otherArgs[2];
            cPctCode = (string)otherArgs[3];
            cMunTwp = (string)otherArgs[4];
            cWard = (string)otherArgs[5];
            cPct = (string)otherArgs[6];
            cParty = (string)otherArgs[7];
            nCong = (int)otherArgs[8];
            nSenate = (int)otherArgs[9];
            nHouse = (int)otherArgs[10];

            // LowCases for Name
            __Usual[] lowArgs = new __Usual[] {
                (__Usual)cPrefix, (__Usual)cFName, (__Usual)cMName,
                (__Usual)cLName, (__Usual)cSuffix,
                (__Usual)cAdd1, (__Usual)cAdd2, (__Usual)cAdd3,
                (__Usual)cMadd1, (__Usual)cMadd2, (__Usual)cMadd3 };
            // Only the name parts and the first three lines of each address are passed, so state
            // and zip (slots 4 and 5 of each address) keep their original case.
            LowCaseFields(lowArgs);
            cPrefix = lowArgs[0];
            cFName = lowArgs[1];
            cMName = lowArgs[2];
            cLName = lowArgs[3];
            cSuffix = lowArgs[4];
            cAdd1 = (string)lowArgs[5];
            cAdd2 = (string)lowArgs[6];
            cAdd3 = (string)lowArgs[7];
            cMadd1 = (string)lowArgs[8];
            cMadd2 = (string)lowArgs[9];
            cMadd3 = (string)lowArgs[10];

            // An nAdd of zero appends a new record numbered from nNextAno, then increments the
            // counter; for example, nNextAno 1500 yields record 1500, and the next new row gets
            // 1501.
            if (__Usual.__InexactEquals(nAdd, 0))
            {
                nAno = nNextAno;
                oIvMaster.NoLockAppend();
                oIvMaster.FIELDPUT(FieldSymbols._fano, nAno);
                oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
                // The lookup value is built from the lowercased name parts, with 50 and 5 passed
                // through to XMakeName.
                oIvMaster.FIELDPUT(FieldSymbols._flookup, XMakeName((string)cPrefix, (string)cFName, (string)cMName, (string)cLName, (string)cSuffix, 50, 5));
                oIvMaster.FIELDPUT(FieldSymbols._fpref, cPrefix);
                oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFName);
                oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMName);
                oIvMaster.FIELDPUT(FieldSymbols._flast, cLName);
                oIvMaster.FIELDPUT(FieldSymbols._fsuff, cSuffix);
                oIvMaster.FIELDPUT(FieldSymbols._fssn, cSSN);
                oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAdd1);
                oIvMaster.FIELDPUT(FieldSymbols._faddr2, cAdd2);
                oIvMaster.FIELDPUT(FieldSymbols._fcity, cAdd3);
                oIvMaster.FIELDPUT(FieldSymbols._fstate, cAdd4);
                oIvMaster.FIELDPUT(FieldSymbols._fzip, cAdd5);
                oIvMaster.FIELDPUT(FieldSymbols._fcounty, cCounty);
                oIvMaster.FIELDPUT(FieldSymbols._fparty, cParty);
                oIvMaster.FIELDPUT(FieldSymbols._fpctcode, cPctCode);
                oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, cMunTwp);
                oIvMaster.FIELDPUT(FieldSymbols._fward, cWard);
                oIvMaster.FIELDPUT(FieldSymbols._fpct, cPct);
                oIvMaster.FIELDPUT(FieldSymbols._ft1, cT1);
                oIvMaster.FIELDPUT(FieldSymbols._fcong, nCong);
                oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSenate);
                oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
                oIvMaster.FIELDPUT(FieldSymbols._fedate, XDateToday());
                oIvMaster.XReplQ();
                oIvMaster.XReplDT();
                nNextAno += 1;
            }
            else
            {
                // The update branch works on whichever oIvMaster record is current, so the caller
                // must position it first; name, SSN and residence address are left unchanged.
                nAno = (int)oIvMaster.FIELDGET(FieldSymbols._fano);
                // The four precinct fields are written together if any of them is non-empty; for
                // example, cPct "3" with empty cMunTwp and cWard also blanks the stored township
                // and ward.
                if (!Empty(cMunTwp + cWard + cPct))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fpctcode, cPctCode);
                    oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, cMunTwp);
                    oIvMaster.FIELDPUT(FieldSymbols._fward, cWard);
                    oIvMaster.FIELDPUT(FieldSymbols._fpct, cPct);
                }
                if (!Empty(cCounty))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fcounty, cCounty);
                }

                // T1 fills only an empty stored value and never overwrites an existing one, while
                // the district numbers replace stored values only when they are positive.
                if (!Empty(cT1) && Empty(oIvMaster.FIELDGET(FieldSymbols._ft1)))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._ft1, cT1);
                }

                if (nCong > 0)
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fcong, nCong);
                }
                if (nSenate > 0)
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSenate);
                }
                if (nHouse > 0)
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
                }
            }
            // The mailing address is stored only if its first two lines are not both empty and it
            // differs from the residence address. Each part is padded to 34, 34, 20, 2 and 10
            // characters and compared in uppercase, so "12 Oak St" and "12 OAK ST" with the same
            // city, state and zip count as equal.
            if (!Empty(cMadd1 + cMadd2))
            {
                if (XSharp.Core.Functions.Upper(PadR(cAdd1, 34, " ") + PadR(cAdd2, 34, " ") + PadR(cAdd3, 20, " ") +
                    PadR(cAdd4, 2, " ") + PadR(cAdd5, 10, " ")) != XSharp.Core.Functions.Upper(PadR(cMadd1, 34, " ") + PadR(cMadd2, 34, " ") + PadR(cMadd3, 20, " ") +
                    PadR(cMadd4, 2, " ") + PadR(cMadd5, 10, " ")))
                {
                    // The master record is flagged M, and the second table's row for nAno is
                    // reused if the seek finds it; otherwise a new row keyed by nAno is appended
                    // before the address is written.
                    oIvMaster.FIELDPUT(FieldSymbols._fehw, "M");
                    if (!(bool)oIvMastr2.Seek(nAno, false, false))
                    {
                        oIvMastr2.NoLockAppend();
                        oIvMastr2.FIELDPUT(FieldSymbols._fano, nAno);
                        oIvMastr2.XReplQ();
                    }
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr1, cMadd1);
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr2, cMadd2);
                    oIvMastr2.FIELDPUT(FieldSymbols._fcity, cMadd3);
                    oIvMastr2.FIELDPUT(FieldSymbols._fstate, cMadd4);
                    oIvMastr2.FIELDPUT(FieldSymbols._fzip, cMadd5);
                    oIvMastr2.XReplDT();
                }
            }

            // Categories are handled in order: request, mail, return, early. Each needs its
            // checkbox checked and a non-empty date, and each UpdateList call receives the record
            // number, the category code, the date and the county.
            if (__Usual.__InexactEquals(oDCRequestCBX.Checked, true) && !Empty(dReqDate))
            {
                UpdateList(nAno, cRequest, dReqDate, cCounty);
            }
            if (__Usual.__InexactEquals(oDCMailCBX.Checked, true) && !Empty(dMailDate))
            {
                UpdateList(nAno, cMail, dMailDate, cCounty);
            }
            if (__Usual.__InexactEquals(oDCReturnCBX.Checked, true) && !Empty(dReturnDate))
            {
                if (lMarkVote)
                {
                    // The votes value keeps everything from position 2 on and gets a new first
                    // character; for example, "XYZ" becomes "AYZ". If both return and early apply,
                    // early runs last and the result starts with E.
                    oIvMaster.FIELDPUT(FieldSymbols._fvotes, "A" + SubStr2((string)oIvMaster.FIELDGET(FieldSymbols._fvotes), 2u));
                }
                UpdateList(nAno, cReturn, dReturnDate, cCounty);
            }
            if (__Usual.__InexactEquals(oDCEarlyCBX.Checked, true) && !Empty(dEarlyDate))
            {
                if (lMarkVote)
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fvotes, "E" + SubStr2((string)oIvMaster.FIELDGET(FieldSymbols._fvotes), 2u));
                }
                UpdateList(nAno, cEarly, dEarlyDate, cCounty);
            }
            // Update counts
            oIvMaster.FIELDPUT(FieldSymbols._flist, XopnCount(nAno, oIvGopnKsh, false));

            // The list count is recomputed after every UpdateList call above, so it includes the
            // entries this row just added.
            return true;
        }
        finally
        {
            // Runs in finally, so the lowercased name parts reach the caller's array even when an
            // exception leaves the method; only slots the caller supplied are written.
            if (nArgs >= 5) args[4] = cPrefix;
            if (nArgs >= 6) args[5] = cFName;
            if (nArgs >= 7) args[6] = cMName;
            if (nArgs >= 8) args[7] = cLName;
            if (nArgs >= 9) args[8] = cSuffix;
        }
    }

    /// <summary>
    /// Takes the control from the event's Control property and lets the base class handle the click
    /// first. It then matches the control's NameSym against the four category checkboxes. A checked
    /// box goes through ButtonClick2; an unchecked box disables only that category's list and date
    /// entries.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        Control oControl = (Control)__Usual.ToObject(__Usual.ToObject(oControlEvent) != null ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : __Usual._NIL);
        base.ButtonClick(oControlEvent);

        // When SkipEdit is set, nothing changes beyond what the base handler already did.
        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }
        if ((__Symbol)oControl.NameSym == FieldSymbols._requestcbx)
        {
            if (__Usual.__InexactEquals(oDCRequestCBX.Checked, true))
            {
                ButtonClick2("REQUEST");
            }
            else
            {
                oDCRequestSLE.Disable();
                oDCRequestDateSLE.Disable();
            }
        }
        else if ((__Symbol)oControl.NameSym == FieldSymbols._mailcbx)
        {
            if (__Usual.__InexactEquals(oDCMailCBX.Checked, true))
            {
                ButtonClick2("MAIL");
            }
            else
            {
                oDCMailSLE.Disable();
                oDCMailDateSLE.Disable();
            }
        }
        else if ((__Symbol)oControl.NameSym == FieldSymbols._returncbx)
        {
            if (__Usual.__InexactEquals(oDCReturnCBX.Checked, true))
            {
                ButtonClick2("RETURN");
            }
            else
            {
                oDCReturnSLE.Disable();
                oDCReturnDateSLE.Disable();
            }
        }
        else if ((__Symbol)oControl.NameSym == FieldSymbols._earlycbx)
        {
            if (__Usual.__InexactEquals(oDCEarlyCBX.Checked, true))
            {
                ButtonClick2("EARLY");
            }
            else
            {
                oDCEarlySLE.Disable();
                oDCEarlyDateSLE.Disable();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Enables the checkbox, list entry and date entry of the named category. A name matching none
    /// of the four enables nothing, and with lOneCode set it then clears all four categories,
    /// because every not-equal test succeeds.
    /// </summary>
    public virtual __Usual ButtonClick2(params __Usual[] args)
    {
        __Usual cButton = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(cButton, "REQUEST"))
        {
            oDCRequestCBX.Enable();
            oDCRequestSLE.Enable();
            oDCRequestDateSLE.Enable();
        }
        else if (__Usual.__InexactEquals(cButton, "MAIL"))
        {
            oDCMailCBX.Enable();
            oDCMailSLE.Enable();
            oDCMailDateSLE.Enable();
        }
        else if (__Usual.__InexactEquals(cButton, "RETURN"))
        {
            oDCReturnCBX.Enable();
            oDCReturnSLE.Enable();
            oDCReturnDateSLE.Enable();
        }
        else if (__Usual.__InexactEquals(cButton, "EARLY"))
        {
            oDCEarlyCBX.Enable();
            oDCEarlySLE.Enable();
            oDCEarlyDateSLE.Enable();
        }
        // Exclusive mode: each of the other three categories is unchecked as well as disabled, so
        // AddChange12 will skip their dates.
        if (lOneCode)
        {
            if (__Usual.__InexactNotEquals(cButton, "REQUEST"))
            {
                oDCRequestCBX.Checked = false;
                oDCRequestSLE.Disable();
                oDCRequestDateSLE.Disable();
            }
            if (__Usual.__InexactNotEquals(cButton, "MAIL"))
            {
                oDCMailCBX.Checked = false;
                oDCMailSLE.Disable();
                oDCMailDateSLE.Disable();
            }
            if (__Usual.__InexactNotEquals(cButton, "RETURN"))
            {
                oDCReturnCBX.Checked = false;
                oDCReturnSLE.Disable();
                oDCReturnDateSLE.Disable();
            }
            if (__Usual.__InexactNotEquals(cButton, "EARLY"))
            {
                oDCEarlyCBX.Checked = false;
                oDCEarlySLE.Disable();
                oDCEarlyDateSLE.Disable();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Unchecks a single named category and disables its list and date entries, without touching
    /// the other three; a name matching none of the four changes nothing.
    /// </summary>
    public virtual __Usual ButtonClick3(params __Usual[] args)
    {
        __Usual cButton = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(cButton, "REQUEST"))
        {
            oDCRequestCBX.Checked = false;
            oDCRequestSLE.Disable();
            oDCRequestDateSLE.Disable();
        }
        else if (__Usual.__InexactEquals(cButton, "MAIL"))
        {
            oDCMailCBX.Checked = false;
            oDCMailSLE.Disable();
            oDCMailDateSLE.Disable();
        }
        else if (__Usual.__InexactEquals(cButton, "RETURN"))
        {
            oDCReturnCBX.Checked = false;
            oDCReturnSLE.Disable();
            oDCReturnDateSLE.Disable();
        }
        else if (__Usual.__InexactEquals(cButton, "EARLY"))
        {
            oDCEarlyCBX.Checked = false;
            oDCEarlySLE.Disable();
            oDCEarlyDateSLE.Disable();
        }
        return __Usual._NIL;
    }
}
