/*
 * Runs a report over master records chosen by two date ranges, an amount, an election list and
 * optional occupation and employer filters, and can then build a letter-merge file from the
 * records the report selected. PrintDisplay drives each run: it validates the fields through
 * XValidFields, locks the form with EnableDisableControls(0), and opens MASTER and ROPN through
 * OpenFiles. It then hands the filter values and both files to a MissingOccPrint window, reads
 * back its SelectArray, and passes that array to MakeMergeFile when the merge box is ticked. The
 * lStartPrn flag turns away a second run while one is active. XWindowAxit closes whatever files
 * OpenFiles opened.
 */
using System.Linq;
using XSharp;
using Functions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;




public partial class MissingOccWin : XDataWindow
{
    /// <summary>
    /// Start of the first date range. XValidFields requires it to be no later than oDCADate2SLE.
    /// PrintDisplay fills it, when blank, from the ROPN record found through the DATE order.
    /// </summary>
    protected XDateSLE oDCADate1SLE      ;

    /// <summary>
    /// End of the first date range. If it is blank at validation time, it is set to today.
    /// </summary>
    protected XDateSLE oDCADate2SLE      ;

    protected XFixedText oDCADateFx       ;

    protected XFixedText oDCToFx        ;

    protected VO.GroupBox oDCAggregateGB   ;

    /// <summary>
    /// Amount passed to the print window in fifth position. XPreShow can prefill it.
    /// </summary>
    protected XNumberSLE oDCAmountSLE     ;

    protected XFixedText oDCThresholdFx   ;

    /// <summary>
    /// Comma-separated election list. PrintDisplay splits it with XComma2Array before passing it
    /// on, and XPreShow can prefill it from the branch setup record.
    /// </summary>
    protected XTextSLE oDCElectionsSLE  ;

    protected XFixedText oDCPeriodFx     ;

    /// <summary>
    /// Start of the second date range. XValidFields copies oDCADate1SLE into it when blank, so an
    /// untouched pair mirrors the first range.
    /// </summary>
    protected XDateSLE oDCDate1SLE       ;

    protected XDateSLE oDCDate2SLE       ;

    protected XFixedText oDCToFx1       ;

    protected VO.FixedText oDCDateFx       ;

    /// <summary>
    /// Occupation filter switch. ButtonClick and EnableDisableControls keep oDCOccuSLE enabled only
    /// while this box is ticked.
    /// </summary>
    protected XCheckBox oDCOccupationCBX ;

    /// <summary>
    /// Occupation code filter, whose description control oDCOccuDSLE is linked in PostInit. Only
    /// its CurrentText reaches the print window.
    /// </summary>
    protected XOccuSLE oDCOccuSLE       ;

    protected XDescControl oDCOccuDSLE      ;

    /// <summary>
    /// Employer filter switch. XValidFields unticks it when oDCEmployerSLE is empty.
    /// </summary>
    protected XCheckBox oDCEmployerCBX  ;

    protected XTextSLE oDCEmployerSLE    ;

    /// <summary>
    /// Status line. PostInit makes it the help target of every entry control, and PrintDisplay and
    /// MakeMergeFile write progress messages to it.
    /// </summary>
    protected XFixedText oDCFxHelp        ;

    /// <summary>
    /// Progress bar. It is shown while the form is locked and is passed to the print window to
    /// report progress.
    /// </summary>
    protected XProgressBar oDCPrintBar     ;

    protected XPushButton oCCPBDisplay     ;

    protected XPushButton oCCPBCancelAbort ;

    /// <summary>
    /// When ticked after a print run, PrintDisplay builds the merge file from the selected records.
    /// While ticked under an AUTO-FILL caption, it also switches off both filters.
    /// </summary>
    protected XCheckBox oDCMergeCBX      ;

    /// <summary>
    /// MASTER file, opened by OpenFiles in FILE order. MakeMergeFile seeks it by file number, and
    /// PrintDisplay hands it to the print window.
    /// </summary>
    protected XUseFile oIvMaster        ;

    /// <summary>
    /// ROPN file, opened by OpenFiles. PrintDisplay reads a default start date from it in DATE
    /// order and passes it to the print window.
    /// </summary>
    protected XUseFile oIvRopnKsh       ;

    /// <summary>
    /// Handles clicks on the three checkboxes after the base class has processed the event. It
    /// keeps each text filter enabled only while its checkbox is ticked.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] x) 
    {
        var oControl    = ((x==null||x.Length < 1) ? __Usual._NIL : x[0]);
        // Gets the clicked control from the event's Control property, so that its NameSym can
        // choose one of the branches below.
        var oIndicator  = (VO.Control)(object)__Usual.ToObject(oControl != __Usual._NIL ? Functions.IVarGet(__Usual.ToObject(oControl), "Control") : default(__Usual));
        base.ButtonClick(oControl);

        // When SkipEdit is set, only the base class handling runs.
        if (SkipEdit)
        {
            return __Usual._NIL;
        }

        // The merge checkbox affects the filters only when the occupation checkbox caption,
        // uppercased, compares equal to "AUTO-FILL". With any other caption, a merge click matches
        // none of the branches and changes nothing here.
        if ((__Symbol)oIndicator.NameSym == FormFieldSymbols._mergecbx && Functions.__StringEquals(CoreFunctions.Upper((string)oDCOccupationCBX.Caption), "AUTO-FILL"))
        {
            // Ticking merge unticks, clears and disables both the occupation filter and the
            // employer filter.
            if (oDCMergeCBX.Checked==true)
            {
                oDCOccupationCBX.Checked = false;
                oDCOccupationCBX.Disable();
                oDCOccuSLE.Buffer = CoreFunctions.Space(0);
                oDCOccuSLE.Disable();
                oDCEmployerCBX.Checked = false;
                oDCEmployerCBX.Disable();
                oDCEmployerSLE.Buffer = CoreFunctions.Space(0);
                oDCEmployerSLE.Disable();
            }

            else
            {
                // Unticking merge re-enables only the two checkboxes. Their text boxes stay
                // disabled until a checkbox is ticked again in the branches below.
                oDCOccupationCBX.Enable();
                oDCEmployerCBX.Enable();
            }

        }
        else if ((__Symbol)oIndicator.NameSym == FormFieldSymbols._occupationcbx)
        {
            if (oDCOccupationCBX.Checked==true)
            {
                oDCOccuSLE.Enable();
            }
            else
            {
                // The buffer is cleared only when text is present. The box is disabled either way,
                // so unticking always leaves an empty, disabled occupation filter.
                if (! Functions.Empty(oDCOccuSLE.CurrentText))
                {
                    oDCOccuSLE.Buffer = CoreFunctions.Space(0);
                }
                oDCOccuSLE.Disable();
            }

        }
        else if ((__Symbol)oIndicator.NameSym == FormFieldSymbols._employercbx)
        {
            // Same rule as the occupation branch: ticking enables the employer text, and unticking
            // clears it and disables it.
            if (oDCEmployerCBX.Checked==true)
            {
                oDCEmployerSLE.Enable();
            }
            else
            {
                if (! Functions.Empty(oDCEmployerSLE.CurrentText))
                {
                    oDCEmployerSLE.Buffer = CoreFunctions.Space(0);
                }
                oDCEmployerSLE.Disable();
            }

        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Locks the form for a run when nParAct is 0 and unlocks it for any other value. Locking also
    /// shows the progress bar and disables Display; unlocking hides the bar and enables Display.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x) 
    {
        var nParAct = ((x==null||x.Length < 1) ? __Usual._NIL : x[0]);
        if ((nParAct == 0))
        {
            oDCADate1SLE.Disable();
            oDCADate2SLE.Disable();
            oDCADateFx.Disable();
            oDCToFx.Disable();
            oDCAggregateGB.Disable();
            oDCAmountSLE.Disable();
            oDCThresholdFx.Disable();
            oDCElectionsSLE.Disable();
            oDCPeriodFx.Disable();
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCDateFx.Disable();
            oDCToFx1.Disable();
            oDCMergeCBX.Disable();
            oDCOccupationCBX.Disable();
            oDCOccuSLE.Disable();
            oDCOccuDSLE.Disable();
            oDCEmployerCBX.Disable();
            oDCEmployerSLE.Disable();
            oDCPrintBar.Show();
            oCCPBDisplay.Disable();
        }
        else
        {
            oDCADate1SLE.Enable();
            oDCADate2SLE.Enable();
            oDCADateFx.Enable();
            oDCToFx.Enable();
            oDCAmountSLE.Enable();
            oDCThresholdFx.Enable();
            oDCElectionsSLE.Enable();
            oDCPeriodFx.Enable();
            oDCAggregateGB.Enable();
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCDateFx.Enable();
            oDCToFx1.Enable();
            oDCMergeCBX.Enable();
            oDCOccupationCBX.Enable();
            oDCEmployerCBX.Enable();
            // On unlock, each filter text box follows its checkbox instead of being enabled
            // outright, so the state set by ButtonClick survives a run. The employer filter has no
            // description control to follow.
            if (oDCOccupationCBX.Checked==true)
            {
                oDCOccuSLE.Enable();
                oDCOccuDSLE.Enable();
            }
            else
            {
                oDCOccuSLE.Disable();
                oDCOccuDSLE.Disable();
            }

            if (oDCEmployerCBX.Checked==true)
            {
                oDCEmployerSLE.Enable();
            }
            else
            {
                oDCEmployerSLE.Disable();
            }

            oDCPrintBar.Hide();
            oCCPBDisplay.Enable();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Rebuilds the IVLET000 letter-merge work file from aSelects, whose rows hold a master file
    /// number in their first column. Returns false when the array is empty or the user aborts, and
    /// true once every row has been appended.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "aSelects" })]
    public virtual __Usual MakeMergeFile(params __Usual[] x) 
    {
        var aSelects = ((x==null||x.Length < 1) ? __Usual._NIL : x[0]);
        uint nCntr         , nNumSelected        , nRecCount=0         ;
        string cFilenum      = "";
        string cDemPty       = "";
        string cCheckDigit   = "";
        string cCRRT         = "";
        string cNixie        = "";
        __Array aRtnNames;
        string cPhoneNo1     = "";
        string cPhoneNo2     = "";
        string cPhoneNo3     = "";
        string cFaxNo        = "";
        string cEmail1       = "";
        string cOccu         = "";
        string cCounty       = "";
        string cAddr1        = "";
        string cAddr2        = "";
        string cCompany      = "";
        string cTract        = "";
        string cGreeting     = "";
        string cName         = "";
        string cEnvName      = "";

        // ALen counts rows. With zero rows the method returns false before the work file is
        // touched, so any previous merge file stays as it was.
        nNumSelected = Functions.ALen((__Array)aSelects);
        if (nNumSelected== 0)
        {
            return false;
        }

        oDCFxHelp.Buffer = "Finished printing, now generating merge file.";
        // The shared work file object is created on first use and reused on later calls through
        // the global GLOoIVLETWRK.
        if (ZipCodes.Functions.GLOoIVLETWRK==null)
        {
            ZipCodes.Functions.GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
        }

        /* zap the temporary letter-merge file */
        ZipCodes.Functions.GLOoIVLETWRK.Zap();

        /* zap the old index tags */
        ZipCodes.Functions.GLOoIVLETWRK.ClearIndex();

        // The emptied work file is passed to XCdxLetxxx with "A" before any record is appended.
        ZipCodes.Functions.XCdxLetxxx(ZipCodes.Functions.GLOoIVLETWRK, "A");
        for (nCntr=1;nCntr <= nNumSelected; ++nCntr)
        {
            // DoEvents lets the Cancel/Abort button run between rows. Once lAbortWindow is set,
            // the loop stops and the rows appended so far stay in the work file.
            Functions.DoEvents();
            if (lAbortWindow)
            {
                oDCFxHelp.Buffer = "Interrupted merge file creation.";
                return false;
            }

            // The file number is formatted to width 7, so 1234 becomes "   1234". The same array
            // value is then the seek key into MASTER's FILE order.
            cFilenum = Functions.Str2((__Float)((__Array)aSelects)[(int)nCntr - 1, 0],7);
            oIvMaster.Seek(new __Usual[]{((__Array)aSelects)[(int)nCntr - 1, 0], false, false});
            cDemPty       = (string)oIvMaster.FIELDGET(FormFieldSymbols._fdp);
            cCheckDigit   = (string)oIvMaster.FIELDGET(FormFieldSymbols._fchkdgt);
            cCRRT         = (string)oIvMaster.FIELDGET(FormFieldSymbols._fcrrt);
            // Only the first five characters of the mail field are written to the nixie column.
            cNixie        = CoreFunctions.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fmail), 1, 5);
            // Phone, fax and email are reset to empty for each row and are never read from MASTER,
            // so those merge columns are written blank.
            cOccu = cEmail1 = cFaxNo = cPhoneNo3 = cPhoneNo2 = cPhoneNo1 = CoreFunctions.Space(0);
            // The five user-defined fields are collected in order, so aRtnNames[0] to aRtnNames[4]
            // feed udef1 to udef5 below.
            aRtnNames     = new __Array(new __Usual[]{oIvMaster.FIELDGET(FormFieldSymbols._fudef1)});
            Functions.AAdd(aRtnNames, oIvMaster.FIELDGET(FormFieldSymbols._fudef2));
            Functions.AAdd(aRtnNames, oIvMaster.FIELDGET(FormFieldSymbols._fudef3));
            Functions.AAdd(aRtnNames, oIvMaster.FIELDGET(FormFieldSymbols._fudef4));
            Functions.AAdd(aRtnNames, oIvMaster.FIELDGET(FormFieldSymbols._fudef5));
            cCounty       = (string)oIvMaster.FIELDGET(FormFieldSymbols._fcounty);
            // XCAddr is called with "H" on the current MASTER record. The C_ globals read below
            // and in the FIELDPUT calls (address lines, company, city, state, zip, title, employer
            // and others) are taken after this call.
            ZipCodes.Functions.XCAddr(oIvMaster, "H");
            // When C_ADDR1 is empty, the second line moves up and addr2 becomes a single space.
            // For example, ADDR1 "" with ADDR2 "12 Main" gives "12 Main" and " ".
            if (! Functions.Empty(ZipCodes.Functions.C_ADDR1))
            {
                cAddr1 = ZipCodes.Functions.C_ADDR1;
                cAddr2 = ZipCodes.Functions.C_ADDR2;
            }
            else
            {
                cAddr1 = ZipCodes.Functions.C_ADDR2;
                cAddr2 = CoreFunctions.Space(1);
            }

            // If C_COMPANY is empty, the company falls back to the right-trimmed lookup field.
            cCompany = (Functions.Empty(ZipCodes.Functions.C_COMPANY) ? CoreFunctions.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._flookup)) : ZipCodes.Functions.C_COMPANY);
            cOccu = (string)oIvMaster.FIELDGET(FormFieldSymbols._foccu);
            cTract = (string)oIvMaster.FIELDGET(FormFieldSymbols._ftract);
            // A non-empty block is appended after a dot, so tract "0012" with block "3" becomes
            // "0012.3".
            if (! Functions.Empty(oIvMaster.FIELDGET(FormFieldSymbols._fblock)))
            {
                cTract = (string)(cTract + "." + oIvMaster.FIELDGET(FormFieldSymbols._fblock));
            }

            cGreeting = ZipCodes.Functions.MakeGreeting((string)oIvMaster.FIELDGET(FormFieldSymbols._fpref),(string)oIvMaster.FIELDGET(FormFieldSymbols._ffirst),(string)oIvMaster.FIELDGET(FormFieldSymbols._fmiddle),(string)oIvMaster.FIELDGET(FormFieldSymbols._flast),(string)oIvMaster.FIELDGET(FormFieldSymbols._fsuff),(string)oIvMaster.FIELDGET(FormFieldSymbols._fsex),(string)oIvMaster.FIELDGET(FormFieldSymbols._fgreeting),false);
            // The two XMakeName calls differ only in their last argument: 5 for the merge name and
            // 1 for the envelope name.
            cName = ZipCodes.Functions.XMakeName((string)oIvMaster.FIELDGET(FormFieldSymbols._fpref),(string)oIvMaster.FIELDGET(FormFieldSymbols._ffirst),(string)oIvMaster.FIELDGET(FormFieldSymbols._fmiddle),(string)oIvMaster.FIELDGET(FormFieldSymbols._flast),(string)oIvMaster.FIELDGET(FormFieldSymbols._fsuff),55,5);
            cEnvName = ZipCodes.Functions.XMakeName((string)oIvMaster.FIELDGET(FormFieldSymbols._fpref),(string)oIvMaster.FIELDGET(FormFieldSymbols._ffirst),(string)oIvMaster.FIELDGET(FormFieldSymbols._fmiddle),(string)oIvMaster.FIELDGET(FormFieldSymbols._flast),(string)oIvMaster.FIELDGET(FormFieldSymbols._fsuff),55,1);
            // A name that compares equal to ", " is reduced from position 2 and left-trimmed: ", "
            // becomes " ", which becomes "".
            if (Functions.__StringEquals(cName, ", "))
            {
                cName = CoreFunctions.LTrim(CoreFunctions.SubStr2(cName, 2));
            }

            // A blank record is appended first. Every FIELDPUT that follows writes into that new
            // record.
            ZipCodes.Functions.GLOoIVLETWRK.NoLockAppend();
            if ((Functions.Empty(cAddr1) && ! Functions.Empty(cAddr2)))
            {
                ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address1, cAddr2);
            }
            else
            {
                ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address1, cAddr1);
                ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address2, cAddr2);
            }

            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._filenum, cFilenum);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._key, ZipCodes.Functions.XOldKey((string)oIvMaster.FIELDGET(FormFieldSymbols._fkey)));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._name, cName);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._lastname, oIvMaster.FIELDGET(FormFieldSymbols._flast));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._firstname, oIvMaster.FIELDGET(FormFieldSymbols._ffirst));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._mname, oIvMaster.FIELDGET(FormFieldSymbols._fmiddle));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._prefix, oIvMaster.FIELDGET(FormFieldSymbols._fpref));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._suffix, oIvMaster.FIELDGET(FormFieldSymbols._fsuff));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._city, ZipCodes.Functions.C_CITY);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._util, "M" + Functions.Str(nRecCount,7));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._state, ZipCodes.Functions.C_STATE);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._zip, ZipCodes.Functions.C_ZIP);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._phone1, cPhoneNo1);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._phone2, cPhoneNo2);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._phone3, cPhoneNo3);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._fax, cFaxNo);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._greeting, cGreeting);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._company, cCompany);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._email1, cEmail1);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._envname, cEnvName);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._type, "M");
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._county, cCounty);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef1, aRtnNames[0]);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef2, aRtnNames[1]);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef3, aRtnNames[2]);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef4, aRtnNames[3]);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef5, aRtnNames[4]);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._dp, cDemPty);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._chkdigit, cCheckDigit);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._crrt, cCRRT);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._nixie, cNixie);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._occ, cOccu);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._pos, ZipCodes.Functions.C_POS);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._geo1, oIvMaster.FIELDGET(FormFieldSymbols._fmuntwp));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._geo2, oIvMaster.FIELDGET(FormFieldSymbols._fward));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._geo3, oIvMaster.FIELDGET(FormFieldSymbols._fpct));
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._tract, cTract);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._title, ZipCodes.Functions.C_TITLE);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._employer, ZipCodes.Functions.C_EMPL);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._hwm, ZipCodes.Functions.C_HWM);
            ZipCodes.Functions.GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._util, "R" + Functions.Str(oIvMaster.FIELDGET(FormFieldSymbols._fhano),7));
        }

        // LTrim removes Str2's padding, so 42 rows are reported as "42". Aborted runs return
        // before reaching this line.
        oDCFxHelp.Buffer = "Merge File generated with " + CoreFunctions.LTrim(Functions.Str2((__Float)nNumSelected,6)) + " records.";
        return true;
    }

    /// <summary>
    /// Opens MASTER in FILE order, then ROPN, and returns false as soon as either is not in use. If
    /// MASTER opened but ROPN failed, MASTER stays assigned for XWindowAxit to close.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenFiles(params __Usual[] x) 
    {
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (! oIvMaster.Used)
        {
            return false;
        }

        oIvMaster.SetOrder("FILE");
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        if (! oIvRopnKsh.Used)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Wires each entry control to the shared help line and links the occupation code box to its
    /// description control. ParentMs adds a usage hint after the occupation box's tooltip text.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x) 
    {
        var oWindow       = ((x==null||x.Length < 1) ? __Usual._NIL : x[0]);
        var iCtlID        = ((x==null||x.Length < 2) ? __Usual._NIL : x[1]);
        var uExtra        = ((x==null||x.Length < 3) ? __Usual._NIL : x[2]);

        oDCOccuSLE.DescControl = oDCOccuDSLE;
        oDCADate1SLE.ParentFx = oDCFxHelp;
        oDCADate2SLE.ParentFx = oDCFxHelp;
        oDCDate1SLE.ParentFx = oDCFxHelp;
        oDCDate2SLE.ParentFx = oDCFxHelp;
        oDCAmountSLE.ParentFx = oDCFxHelp;
        oDCElectionsSLE.ParentFx = oDCFxHelp;
        oDCOccuSLE.ParentMs = oDCOccuSLE.ToolTipText + "  (For this purpose you should use an occupation code like \"REQ\" for \"Information Requested\")";
        oDCOccuSLE.ParentFx = oDCFxHelp;
        oDCOccuDSLE.ParentFx = oDCFxHelp;
        oDCEmployerSLE.ParentFx = oDCFxHelp;

        return __Usual._NIL;
    }

    /// <summary>
    /// Runs one report. Returns false without printing when a run is already active or validation
    /// fails, and returns false after unlocking when the files cannot be opened. Otherwise returns
    /// true, even when the print object was not valid.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x) 
    {
        __Array aElections, aSelects = null; 

        if ((lStartPrn || (! (bool)XValidFields())))
        {
            return false;
        }

        // The election list is split before the form is locked; XComma2Array receives false and 5
        // along with the text.
        aElections = ZipCodes.Functions.XComma2Array((string)oDCElectionsSLE.Buffer, false, 5);

        // lStartPrn is set and the form locked before the files are opened. The failure branch
        // below undoes both before returning.
        lStartPrn = true;
        EnableDisableControls(0);
        if ((! (bool)OpenFiles()))
        {
            lStartPrn = false;
            EnableDisableControls(1);
            return false;
        }

        // A blank start date is replaced with the odate of the record that the DATE-order seek on
        // "1900" lands on. This runs after XValidFields, so validation has already checked the
        // date order.
        if (Functions.Empty(oDCADate1SLE.Buffer))
        {
            oIvRopnKsh.SetOrder("DATE");
            oIvRopnKsh.Seek(new __Usual[]{"1900", true, false});
            oDCADate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
        }

        if (Functions.Empty(oDCADate2SLE.Buffer))
        {
            oDCADate2SLE.Buffer = Functions.Today();
        }

        // The report number 213 is stored on the window and passed to MissingOccPrint.
        nReportNo = 213;
        oPrintWindow = new MissingOccPrint(this,Caption,sOutDevice,nReportNo);
        if ((bool)Functions.Send(oPrintWindow, "IsValid"))
        {
            // InitValues receives the filters in a fixed order, then both open files, the progress
            // bar and the help line. The print window therefore reads and reports through this
            // form's objects.
            Functions.Send(oPrintWindow, "InitValues", oDCADate1SLE.Buffer,oDCADate2SLE.Buffer,oDCDate1SLE.Buffer,oDCDate2SLE.Buffer,oDCAmountSLE.Buffer,aElections,oDCOccuSLE.CurrentText,oDCOccuDSLE.CurrentText,oDCEmployerSLE.CurrentText,oIvMaster,oIvRopnKsh,oDCPrintBar,oDCFxHelp);
            Functions.Send(oPrintWindow, "StartPrinting", true);
            // SelectArray is read after StartPrinting and before Destroy. It stays null when the
            // print object is not valid.
            aSelects = (__Array)Functions.IVarGet(oPrintWindow, "SelectArray");
            Functions.Send(oPrintWindow, "Destroy");
        }

        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }

        // lStartPrn is cleared before the merge step. The controls stay locked until
        // EnableDisableControls(1) runs after it.
        lStartPrn = false;
        oDCFxHelp.Buffer = "FINISHED PRINTING";
        if (oDCMergeCBX.Checked==true)
        {
            MakeMergeFile(aSelects);
        }

        EnableDisableControls(1);
        return true;
    }

    /// <summary>
    /// Unlocks the form before it is shown. For matching committee types, it also fills default
    /// amount, election and date values.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x) 
    {
        EnableDisableControls(1);
        // Instr checks whether GLOcCMTETYPE occurs within "FUMG". Only then are the defaults below
        // applied.
        if (CoreFunctions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
        {
            oDCAmountSLE.Buffer = 200.01;
            ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
            // The branch record at GLOnBRNRECNO is made current first. Characters 18 to 22 of its
            // setup field, right-trimmed, become the election list.
            oDCElectionsSLE.Buffer = CoreFunctions.RTrim(CoreFunctions.SubStr3((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormFieldSymbols._f20setup), 18, 5));
            oDCADate1SLE.Buffer = ZipCodes.Functions.XCycleStart(Functions.Today());
            oDCADate2SLE.Buffer = Functions.Today();
            oDCDate1SLE.Buffer = ZipCodes.Functions.XCycleStart(Functions.Today());
            oDCDate2SLE.Buffer = Functions.Today();
        }

        return true;
    }

    /// <summary>
    /// Fills blank dates and rejects reversed ranges with a message, moving focus to the offending
    /// start field. Unticks any filter checkbox whose text is empty. Returns true when both ranges
    /// are in order.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] x) 
    {
        if (! Functions.Empty(oDCADate1SLE.Buffer))
        {
            if (Functions.Empty(oDCADate2SLE.Buffer))
            {
                oDCADate2SLE.Buffer = Functions.Today();
            }

        }

        // ADate2 can still be blank here only if ADate1 is blank too. In that case Max picks today
        // over the empty date.
        if (Functions.Empty(oDCADate2SLE.Buffer))
        {
            oDCADate2SLE.Buffer = Functions.Max(oDCADate1SLE.Buffer, Functions.Today());
        }

        // Dates are compared directly, so a start of March 10 with an end of March 1 is rejected.
        if (oDCADate1SLE.Buffer > oDCADate2SLE.Buffer)
        {
            ZipCodes.Functions.MsgBox("Your beginning date must be later than your ending date.", "Invalid Date");
            oDCADate1SLE.SetFocus();
            return false;
        }

        // A blank second range takes its ends from the first range. For example, both blank ends
        // become the validated ADate1 and ADate2.
        if (Functions.Empty(oDCDate1SLE.Buffer))
        {
            oDCDate1SLE.Buffer = oDCADate1SLE.Buffer;
        }

        if (Functions.Empty(oDCDate2SLE.Buffer))
        {
            oDCDate2SLE.Buffer = oDCADate2SLE.Buffer;
        }

        if (oDCDate1SLE.Buffer > oDCDate2SLE.Buffer)
        {
            ZipCodes.Functions.MsgBox("Your beginning date must be later than your ending date.", "Invalid Date");
            oDCDate1SLE.SetFocus();
            return false;
        }

        // A ticked filter with no text is unticked and disabled, so an empty filter is not sent to
        // the print window as if it were active.
        if ((oDCEmployerCBX.Checked==true && Functions.Empty(oDCEmployerSLE.Buffer)))
        {
            oDCEmployerCBX.Checked = false;
            oDCEmployerSLE.Disable();
        }

        if ((oDCOccupationCBX.Checked==true && Functions.Empty(oDCOccuSLE.Buffer)))
        {
            oDCOccupationCBX.Checked = false;
            oDCOccuSLE.Disable();
        }

        return true;
    }

    /// <summary>
    /// Closes the files that OpenFiles opened. The null checks cover a window closed before any
    /// print run.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x) 
    {
        if (oIvMaster!=null)
        {
            oIvMaster.Close();
        }

        if (oIvRopnKsh!=null)
        {
            oIvRopnKsh.Close();
        }

        return true;
    }
} 
