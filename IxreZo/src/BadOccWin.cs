/*
 * Provides a data-entry window that validates two date ranges, an amount and a comma-separated
 * list, then hands them to a BadOccPrint window along with three opened data files and the
 * progress controls. PrintDisplay drives the run: it validates, locks the inputs through
 * EnableDisableControls, opens files, prints, and finally unlocks the inputs. If the merge
 * checkbox is ticked, the array that the print window hands back feeds MakeMergeFile. That method
 * rebuilds the shared GLOoIVLETWRK work file, writing one row per printed entry from the matching
 * MASTER record. The shared flags lStartPrn and lAbortWindow stop a second run from starting and
 * let the user break off merge generation.
 */
using System;
using XSharp;
using ZipCodes;
using FP2DFM;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

/// <summary>
/// The BadOccWin class.
/// </summary>
public partial class BadOccWin : XDataWindow
{

    /// <summary>
    /// The oDCADate1SLE field.
    /// </summary>
    protected XDateSLE oDCADate1SLE;
    /// <summary>
    /// The oDCADate2SLE field.
    /// </summary>
    protected XDateSLE oDCADate2SLE;
    /// <summary>
    /// The oDCADateFx field.
    /// </summary>
    protected XFixedText oDCADateFx;
    /// <summary>
    /// The AggregateToLabel field.
    /// </summary>
    protected XFixedText AggregateToLabel;
    /// <summary>
    /// The oDCAggregateGB field.
    /// </summary>
    protected VO.GroupBox oDCAggregateGB ;
    /// <summary>
    /// The oDCAmountSLE field.
    /// </summary>
    protected XNumberSLE oDCAmountSLE;
    /// <summary>
    /// The oDCThresholdFx field.
    /// </summary>
    protected XFixedText oDCThresholdFx;
    /// <summary>
    /// The oDCDate1SLE field.
    /// </summary>
    protected XDateSLE oDCDate1SLE;
    /// <summary>
    /// The oDCDate2SLE field.
    /// </summary>
    protected XDateSLE oDCDate2SLE;
    /// <summary>
    /// The oDCDateFx field.
    /// </summary>
    protected VO.FixedText oDCDateFx;
    /// <summary>
    /// The ToLabel field.
    /// </summary>
    protected XFixedText ToLabel;
    /// <summary>
    /// The oDCElectionsSLE field.
    /// </summary>
    protected XTextSLE oDCElectionsSLE;
    /// <summary>
    /// The oDCPeriodFx field.
    /// </summary>
    protected XFixedText oDCPeriodFx;
    /// <summary>
    /// The HelpLabel field.
    /// </summary>
    protected XFixedText HelpLabel;
    /// <summary>
    /// The oDCPrintBar field.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    /// <summary>
    /// The oCCPBDisplay field.
    /// </summary>
    protected XPushButton oCCPBDisplay;
    /// <summary>
    /// The oCCPBCancelAbort field.
    /// </summary>
    protected XPushButton oCCPBCancelAbort;
    /// <summary>
    /// The oDCMergeCBX field.
    /// </summary>
    protected XCheckBox oDCMergeCBX;
    /// <summary>
    /// The oDCFxChecked field.
    /// </summary>
    protected XFixedText oDCFxChecked;
    /// <summary>
    /// The oDCFxCounted field.
    /// </summary>
    protected XFixedText oDCFxCounted;
    /// <summary>
    /// The oDCFoundFx field.
    /// </summary>
    protected XFixedText oDCFoundFx;
    /// <summary>
    /// The oDCCheckedFx field.
    /// </summary>
    protected XFixedText oDCCheckedFx;
    /// <summary>
    /// Handle to the MASTER file. OpenFiles sets its "FILE" order, which MakeMergeFile relies on
    /// when it seeks by file number. It is passed to the print window and closed in XWindowAxit.
    /// </summary>
    private XUseFile oIvMaster;

    /// <summary>
    /// Handle to the ROPN file. PrintDisplay switches it to "DATE" order only when it needs the
    /// earliest date to fill an empty first date.
    /// </summary>
    private XUseFile oIvRopnKsh;

    /// <summary>
    /// Handle to the FECEO file, opened in "COMB" order and passed unchanged to the print window.
    /// </summary>
    private XUseFile oIvFECEOKsh;

    /// <summary>
    /// Switches the window between its running state and its idle state. A 0 argument disables
    /// every input and shows the progress bar and counter labels. Any other value re-enables the
    /// inputs and hides the progress controls, so calls must be paired as 0 then 1 around a run.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            oDCADate1SLE.Disable();
            oDCADate2SLE.Disable();
            oDCADateFx.Disable();
            AggregateToLabel.Disable();
            oDCAmountSLE.Disable();
            oDCThresholdFx.Disable();
            oDCAggregateGB.Disable();
            oDCElectionsSLE.Disable();
            oDCPeriodFx.Disable();
            oDCMergeCBX.Disable();
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCDateFx.Disable();
            ToLabel.Disable();
            oDCFxChecked.Show();
            oDCFxCounted.Show();
            oDCFoundFx.Show();
            oDCCheckedFx.Show();
            oDCPrintBar.Show();
            oCCPBDisplay.Disable();
        }
        else
        {
            oDCADate1SLE.Enable();
            oDCADate2SLE.Enable();
            oDCADateFx.Enable();
            AggregateToLabel.Enable();
            oDCAggregateGB.Enable();
            oDCAmountSLE.Enable();
            oDCThresholdFx.Enable();
            oDCMergeCBX.Enable();
            oDCElectionsSLE.Enable();
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCDateFx.Enable();
            ToLabel.Enable();
            // oDCFxChecked is shown and then hidden two lines later, so in this branch it ends up
            // hidden.
            oDCFxChecked.Show();
            oDCPeriodFx.Enable();
            oDCFxChecked.Hide();
            oDCFxCounted.Hide();
            oDCFoundFx.Hide();
            oDCCheckedFx.Hide();
            oDCPrintBar.Hide();
            oCCPBDisplay.Enable();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Takes the rows returned by the print window and writes one merge record per row into the
    /// shared GLOoIVLETWRK file. A row's column 0 is the master file number, column 2 an amount and
    /// column 3 a date. Returns false when there are no rows or the user aborts, and true once
    /// every row has been written.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "aSelects" })]
    public virtual __Usual MakeMergeFile(params __Usual[] args)
    {
        __Usual aSelects = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        uint nLen, i;
        uint nUtilNo = 0;
        string cFilenum, cNixie, cLCounty, cLCompany, cFCountyRT, cGreeting, cTract, cOccu, cEmail1;
        __Array aSelArray;
        __Array aInd;
        string pin;
        string prd;
        // name building
        string cEnvName;
        // phone and fax section
        string cPhone1, cPhone2, cPhone3, cFax;

        // trans table
        string cAddress1, cAddress2, cPrecinct, cFind;

        aSelArray = (__Array)aSelects;
        nLen = ALen(aSelArray);
        // With an empty selection the method returns before touching GLOoIVLETWRK, so the previous
        // merge file is left intact.
        if (nLen == 0)
        {
            return false;
        }
        HelpLabel.Buffer = "Finished printing, now generating merge file.";

        // The work file is a global created on first use; later runs reuse the same handle.
        if (GLOoIVLETWRK == null)
        {
            GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
        }
        // Zap empties the whole work file, so each run replaces the previous merge output rather
        // than adding to it. The index is then cleared and rebuilt through XCdxLetxxx before any
        // append.
        GLOoIVLETWRK.Zap();
        GLOoIVLETWRK.ClearIndex();
        XCdxLetxxx(GLOoIVLETWRK, "A");

        // i counts from 1 for the ALen-based loop, while the array indexer is zero-based, so every
        // access uses i - 1.
        for (i = 1; i <= nLen; i++)
        {
            // DoEvents lets the Cancel button's click run, which is what can set lAbortWindow
            // before the next row is processed. Rows already appended stay in the file after an
            // abort.
            DoEvents();
            if (lAbortWindow)
            {
                HelpLabel.Buffer = "Interrupted merge file creation.";
                return false;
            }
            // Str2 with width 7 right-aligns the file number; for example, 4521 becomes "   4521".
            cFilenum = Str2((__Float)aSelArray[(int)i - 1, 0], 7);

            // Str3 with width 12 and 2 decimals formats the amount; for example, 1234.5 becomes "
            // 1234.50".
            pin = Str3((__Float)aSelArray[(int)i - 1, 2], 12, 2);
            prd = DToC((__Date)aSelArray[(int)i - 1, 3]);
            // Positions MASTER on the row's file number using the "FILE" order set in OpenFiles.
            // Every FIELDGET below reads from whatever record this lands on.
            oIvMaster.Seek(aSelArray[(int)i - 1, 0], false, false);
            cPrecinct   = (string)oIvMaster.FIELDGET(FormFieldSymbols._fdp);
            cFind       = (string)oIvMaster.FIELDGET(FormFieldSymbols._fchkdgt);
            cFCountyRT  = (string)oIvMaster.FIELDGET(FormFieldSymbols._fcrrt);
            // Only the first five characters of the mail field are kept.
            cNixie      = SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fmail), 1, 5);
            // None of these are filled from MASTER later, so the phone, fax and email columns of
            // each merge row are written as empty strings. The occupation is read separately.
            cPhone1 = cPhone2 = cPhone3 = cFax = cEmail1 = cOccu = Space(0);
            aInd = new __Array(new __Usual[] { oIvMaster.FIELDGET(FormFieldSymbols._fudef1), oIvMaster.FIELDGET(FormFieldSymbols._fudef2), oIvMaster.FIELDGET(FormFieldSymbols._fudef3),
                oIvMaster.FIELDGET(FormFieldSymbols._fudef4), oIvMaster.FIELDGET(FormFieldSymbols._fudef5) });
            cLCounty    = (string)oIvMaster.FIELDGET(FormFieldSymbols._fcounty);

            // XCAddr loads the current master record's address into the C_ globals read below
            // (C_ADDR1, C_ADDR2, C_COMPANY, C_CITY, C_STATE, C_ZIP, C_POS, C_TITLE, C_EMPL,
            // C_HWM). It must therefore run after the Seek and before those reads.
            XCAddr(oIvMaster, "H");

            // When the first address line is empty, the second line moves up and the second slot
            // becomes a single space, so the merge row has no gap above the street line.
            if (!Empty(C_ADDR1))
            {
                cAddress1   = C_ADDR1;
                cAddress2   = C_ADDR2;
            }
            else
            {
                cAddress1   = C_ADDR2;
                cAddress2   = Space(1);
            }
            // Falls back to the trimmed lookup field when the address routine supplies no company.
            cLCompany = !Empty(C_COMPANY) ? C_COMPANY : RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._flookup));
            cOccu = (string)oIvMaster.FIELDGET(FormFieldSymbols._foccu);

            cTract = (string)oIvMaster.FIELDGET(FormFieldSymbols._ftract);
            // A non-empty block is appended after a dot; for example, tract "0012" with block "3"
            // gives "0012.3".
            if (!Empty(oIvMaster.FIELDGET(FormFieldSymbols._fblock)))
            {
                cTract = (string)(cTract + "." + oIvMaster.FIELDGET(FormFieldSymbols._fblock));
            }
            cGreeting = MakeGreeting((string)oIvMaster.FIELDGET(FormFieldSymbols._fpref), (string)oIvMaster.FIELDGET(FormFieldSymbols._ffirst), (string)oIvMaster.FIELDGET(FormFieldSymbols._fmiddle), (string)oIvMaster.FIELDGET(FormFieldSymbols._flast), (string)oIvMaster.FIELDGET(FormFieldSymbols._fsuff), (string)oIvMaster.FIELDGET(FormFieldSymbols._fsex), (string)oIvMaster.FIELDGET(FormFieldSymbols._fgreeting), false);

            // Builds the envelope name at width 55 and then strips leading spaces.
            cEnvName = XMakeName((string)oIvMaster.FIELDGET(FormFieldSymbols._fpref), (string)oIvMaster.FIELDGET(FormFieldSymbols._ffirst), (string)oIvMaster.FIELDGET(FormFieldSymbols._fmiddle), (string)oIvMaster.FIELDGET(FormFieldSymbols._flast), (string)oIvMaster.FIELDGET(FormFieldSymbols._fsuff), 55, 1);
            cEnvName = LTrim(cEnvName);
            if (__StringEquals(cEnvName, ", "))
            {
                cEnvName = LTrim(SubStr2(cEnvName, 2));
            }
            // Appends a blank record without locking, and every following FIELDPUT writes into
            // that new record.
            GLOoIVLETWRK.NoLockAppend();

            if (Empty(cAddress1) && !Empty(cAddress2))
            {
                GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address1, cAddress2);
            }
            else
            {
                GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address1, cAddress1);
                GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address2, cAddress2);
            }

            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._filenum,   cFilenum);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._lastname,  oIvMaster.FIELDGET(FormFieldSymbols._flast));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._firstname, oIvMaster.FIELDGET(FormFieldSymbols._ffirst));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._mname,     oIvMaster.FIELDGET(FormFieldSymbols._fmiddle));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._prefix,    oIvMaster.FIELDGET(FormFieldSymbols._fpref));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._suffix,    oIvMaster.FIELDGET(FormFieldSymbols._fsuff));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._city,      C_CITY);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._key,       oIvMaster.FIELDGET(FormFieldSymbols._fkey));
            // The util field is written twice per row. The later write near the end of the loop,
            // from the master's _fhano field, is the value that remains.
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._util,      "M" + Str(nUtilNo, 7));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._state,     C_STATE);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._zip,       C_ZIP);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._phone1,    cPhone1);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._phone2,    cPhone2);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._phone3,    cPhone3);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._fax,       cFax);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._amount,    pin);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._itemdate,  prd);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._greeting,  cGreeting);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._company,   cLCompany);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._email1,    cEmail1);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._envname,   cEnvName);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._type,      "M");
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._county,    cLCounty);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef1,     aInd[0]);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef2,     aInd[1]);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef3,     aInd[2]);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef4,     aInd[3]);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._udef5,     aInd[4]);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._dp,        cPrecinct);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._chkdigit,  cFind);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._crrt,      cFCountyRT);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._nixie,     cNixie);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._occ,       cOccu);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._pos,       C_POS);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._geo1,      oIvMaster.FIELDGET(FormFieldSymbols._fmuntwp));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._geo2,      oIvMaster.FIELDGET(FormFieldSymbols._fward));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._geo3,      oIvMaster.FIELDGET(FormFieldSymbols._fpct));
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._tract,     cTract);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._title,     C_TITLE);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._employer,  C_EMPL);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._hwm,       C_HWM);
            GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._util,      "R" + Str(oIvMaster.FIELDGET(FormFieldSymbols._fhano), 7));

        }
        // The reported count is the number of input rows, nLen, formatted at width 6 and
        // left-trimmed.
        HelpLabel.Buffer = "Merge File generated with " + LTrim(Str2((__Float)nLen, 6)) + " records.";
        return true;
    }

    /// <summary>
    /// Closes any handles left from an earlier run, then opens MASTER, ROPN and FECEO in that
    /// order. It returns false at the first file whose Used flag is false, leaving the later files
    /// unopened, and returns true only when all three are open.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenFiles(params __Usual[] args)
    {
        oIvMaster?.Close();
        oIvRopnKsh?.Close();
        oIvFECEOKsh?.Close();
        // The handle is replaced before Used is checked, so after a failure the field holds an
        // unopened object rather than null.
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!oIvMaster.Used)
        {
            return false;
        }
        oIvMaster.SetOrder("FILE");

        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        if (!oIvRopnKsh.Used)
        {
            return false;
        }

        oIvFECEOKsh = new XUseFile("FECEO", "FECEO", true, false, 7);
        if (!oIvFECEOKsh.Used)
        {
            return false;
        }
        oIvFECEOKsh.SetOrder("COMB");

        return true;
    }

    /// <summary>
    /// Gives each of the six entry fields HelpLabel as its ParentFx, the same label the run later
    /// updates with status text.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {

        oDCADate1SLE.ParentFx = new __Usual(HelpLabel);
        oDCADate2SLE.ParentFx = new __Usual(HelpLabel);
        oDCDate1SLE.ParentFx = new __Usual(HelpLabel);
        oDCDate2SLE.ParentFx = new __Usual(HelpLabel);
        oDCAmountSLE.ParentFx = new __Usual(HelpLabel);
        oDCElectionsSLE.ParentFx = new __Usual(HelpLabel);
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs one report: guards against re-entry, validates the inputs, opens the files, drives a
    /// BadOccPrint window, and optionally builds the merge file. The controls are restored and true
    /// is returned after a print attempt, even when the printer object is invalid.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        __Array aSelArray;
        __Array aPrintedArray = null;
        bool lRetVal = true;

        // lStartPrn is set for the whole run, so a second Display click made while DoEvents is
        // pumping is ignored.
        if (lStartPrn)
        {
            return false;
        }
        if (!(bool)XValidFields())
        {
            return false;
        }

        // The comma-separated entry text is split into an array; the final argument 5 is passed as
        // given.
        aSelArray = XComma2Array((string)oDCElectionsSLE.Buffer, false, 5);
        // The busy flag and disabled controls are set before files open. The failure branch below
        // undoes both, or the window would stay locked.
        lStartPrn = true;
        EnableDisableControls(0);
        if (!(bool)OpenFiles())
        {
            lStartPrn = false;
            EnableDisableControls(1);
            return false;
        }

        // An empty first date is filled from ROPN. The file is put in "DATE" order, and a soft
        // seek on "1900" lands on the first record at or after that key, whose _odate becomes the
        // start date.
        if (Empty(oDCADate1SLE.Buffer))
        {
            oIvRopnKsh.SetOrder("DATE");
            oIvRopnKsh.Seek("1900", true, false);
            oDCADate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
        }
        if (Empty(oDCADate2SLE.Buffer))
        {
            oDCADate2SLE.Buffer = Today();
        }
        // The report number is stored in the shared nReportNo field before it is passed to the
        // print window's constructor.
        nReportNo = 213;
        oPrintWindow = new BadOccPrint(new __Usual(this), Caption, sOutDevice, nReportNo);
        lRetVal = (bool)Send(new __Usual(oPrintWindow), "IsValid");
        if (lRetVal)
        {
            // InitValues must come before StartPrinting. It passes the dates, amount, split list,
            // the three open file handles, and the progress controls that the print window
            // updates.
            Send(new __Usual(oPrintWindow), "InitValues", oDCADate1SLE.Buffer, oDCADate2SLE.Buffer,
                oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCAmountSLE.Buffer,
                aSelArray, new __Usual(oIvMaster), new __Usual(oIvRopnKsh), new __Usual(oIvFECEOKsh), new __Usual(oDCFxChecked),
                new __Usual(oDCFxCounted), new __Usual(oDCPrintBar), new __Usual(HelpLabel));

            Send(new __Usual(oPrintWindow), "StartPrinting", true);
            // SelectArray is read before Destroy, because it is the only route by which the
            // printed rows reach MakeMergeFile.
            aPrintedArray = (__Array)IVarGet(oPrintWindow, "SelectArray");
            Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            XNotValidPrinterObject((string)Caption);
        }

        // Turn off print flag
        lStartPrn = false;
        HelpLabel.Buffer = "FINISHED PRINTING";

        // The merge file is built only when the merge checkbox is checked, and it runs after
        // printing while the files are still open.
        if (__Usual.__InexactEquals(oDCMergeCBX.Checked, true))
        {
            MakeMergeFile(aPrintedArray);
        }

        // The controls are re-enabled only after the optional merge step, so the inputs stay
        // locked during merge generation too.
        EnableDisableControls(1);
        lRetVal = true;

        return lRetVal;
    }

    /// <summary>
    /// Unlocks the controls before the window appears. When Instr matches GLOcCMTETYPE against the
    /// literal, it also presets the amount, reads the entry text from characters 18 to 22 of the
    /// branch setup field, and sets both date ranges to run from XCycleStart(Today()) to today.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        EnableDisableControls(1);

        if (Instr(GLOcCMTETYPE, "FUMG"))
        {
            oDCAmountSLE.Buffer = 200.01;
            // The branch file is moved to the record number stored in GLOnBRNRECNO before its
            // setup field is read.
            GLOoIVBRANCH.GoTo(GLOnBRNRECNO);
            oDCElectionsSLE.Buffer = RTrim(SubStr3((string)GLOoIVBRANCH.FIELDGET(FormFieldSymbols._f20setup), 18, 5));
            oDCADate1SLE.Buffer = XCycleStart(Today());
            oDCADate2SLE.Buffer = Today();
            oDCDate1SLE.Buffer = XCycleStart(Today());
            oDCDate2SLE.Buffer = Today();
        }
        return true;
    }


    /// <summary>
    /// Fills in missing dates and checks that each range runs forward, returning false with the
    /// focus on the offending start field. When the first date is set and the second is blank, the
    /// second becomes today.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {

        if (!Empty(oDCADate1SLE.Buffer))
        {
            if (Empty(oDCADate2SLE.Buffer))
            {
                oDCADate2SLE.Buffer = Today();
            }
        }

        // This branch is reached only when the first date is also blank, since the block above
        // fills the second date whenever the first is set.
        if (Empty(oDCADate2SLE.Buffer))
        {
            oDCADate2SLE.Buffer = Max(oDCADate1SLE.Buffer, Today());
        }

        // A start date after the end date rejects the input. For example, a range of 03/10 to
        // 03/01 shows the message and focuses the first field.
        if (oDCADate1SLE.Buffer > oDCADate2SLE.Buffer)
        {
            MsgBox("Your beginning date must be later than your ending date.", "Invalid Date");
            oDCADate1SLE.SetFocus();
            return false;
        }

        // The second range inherits any missing end from the first range, so leaving it blank
        // reuses the first range.
        if (Empty(oDCDate1SLE.Buffer))
        {
            oDCDate1SLE.Buffer = oDCADate1SLE.Buffer;
        }

        if (Empty(oDCDate2SLE.Buffer))
        {
            oDCDate2SLE.Buffer = oDCADate2SLE.Buffer;
        }

        if (oDCDate1SLE.Buffer > oDCDate2SLE.Buffer)
        {
            MsgBox("Your beginning date must be later than your ending date.", "Invalid Date");
            oDCDate1SLE.SetFocus();
            return false;
        }

        return true;
    }

    /// <summary>
    /// Closes whichever of the three data files were opened when the window exits. Null checks skip
    /// any handle that OpenFiles never created.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {

        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }

        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }

        if (oIvFECEOKsh != null)
        {
            oIvFECEOKsh.Close();
        }

        return true;
    }

}
