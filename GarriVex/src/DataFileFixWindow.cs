/*
 * Runs a series of repair passes over the application's data tables from a modal window. The user
 * ticks which tasks to run, and PBStart closes the global tables and calls DoDataFileFix.
 * DoDataFileFix rebuilds each table's index, opens the tables into the private XUseFile fields and
 * hands them to the DataFix methods in a fixed order. Those methods walk records, delete blank,
 * duplicate or orphaned ones, fill empty fields from related tables, and update counters and a
 * progress bar as they go. Counts pass between methods through the params array, whose slots the
 * callees rewrite in finally blocks.
 */
#pragma warning disable RS0016
using System;
using XSharp;
using VO;
using RtFn = XSharp.RT.Functions;
using CoreFn = XSharp.Core.Functions;
using ClipperCallingConvention = XSharp.Internal.ClipperCallingConventionAttribute;

public partial class DataFileFixWindow : XDataWindowModal
{
	/// <summary>
	/// Disabled in PostInit; PBStart disables it at the start of each run and enables it once the
	/// run has finished.
	/// </summary>
	protected XPushButton oCCPBDisplay;

	/// <summary>
	/// Starts a run through PBStart, and stays disabled while DoDataFileFix is working.
	/// </summary>
	protected XPushButton oCCPBStart;

	/// <summary>
	/// Disabled by PrintDisplay while the report prints and enabled again afterwards.
	/// </summary>
	protected XPushButton oCCPBCancel;

	/// <summary>
	/// Holds the help text set in PostInit, and is cleared when a run finishes.
	/// </summary>
	protected XHelpText oDCFxHelp;

	/// <summary>
	/// Status line naming the current phase, such as the index rebuild or the precinct check, and
	/// finally the finish message.
	/// </summary>
	protected XFixedText oDCFxInfo;

	/// <summary>
	/// Progress bar reused by every pass: each pass sets its range from the record count, advances
	/// one unit per record and hides the bar at the end.
	/// </summary>
	protected XProgressBar oDCPrintBar;

	/// <summary>
	/// Caption paired with oDCFxInFile; shown and hidden together with the other counter labels.
	/// </summary>
	protected XFixedText oDCInFileFx;

	/// <summary>
	/// Shows nTotBar, the number of records the current pass will walk, as a seven-wide string.
	/// </summary>
	protected XFixedText oDCFxInFile;

	/// <summary>
	/// Running count of records checked in the current pass.
	/// </summary>
	protected XFixedText oDCFxChecked;

	protected XFixedText oDCCheckedFx;

	/// <summary>
	/// Running count of records fixed or removed in the current pass; most passes clear it when
	/// they start.
	/// </summary>
	protected XFixedText oDCFxFixed;

	/// <summary>
	/// Caption for oDCFxFixed; DataFixStray sets it to "Removed" while it runs and back to "Fixed"
	/// at the end.
	/// </summary>
	protected XFixedText oDCFixedFx;

	protected XFixedText oDCFileFx;

	/// <summary>
	/// Name of the table being worked on, built as the table name plus ".KSH".
	/// </summary>
	protected XFixedText oDCFxFile;

	/// <summary>
	/// Short description of the table or of the current step, such as the removal of duplicates
	/// before a pack.
	/// </summary>
	protected XFixedText oDCFxDesc;

	protected GroupBox oDCTaskGB;

	/// <summary>
	/// The all box: ButtonClick copies its state to the five task boxes.
	/// </summary>
	protected XCheckBox10Bold oDCAllCBX;

	/// <summary>
	/// Turns on the precinct pass, DataFixPct.
	/// </summary>
	protected XCheckBox10 oDCPrecinctCBX;

	/// <summary>
	/// Turns on DataFixCpg and the five DataFixOpn passes.
	/// </summary>
	protected XCheckBox10 oDCTransCBX;

	/// <summary>
	/// Turns on DataFixMas, followed by DataFixNote.
	/// </summary>
	protected XCheckBox10 oDCMasterCBX;

	/// <summary>
	/// Turns on DataFixStray, which runs after most tables are closed.
	/// </summary>
	protected XCheckBox10 oDCStrayCBX;

	/// <summary>
	/// Turns on DataFixDupCode for the GOPN, VOPN and WOPN tables.
	/// </summary>
	protected XCheckBox10 oDCDupCodeCBX;
    /// <summary>
    /// Master table, open in FILE order for the whole run; most passes seek client numbers in it.
    /// </summary>
    private XUseFile oIvMaster;
    /// <summary>
    /// Read through XSayDesc to fill empty descriptions; opened in CODE order.
    /// </summary>
    private XUseFile oIvComKsh;
    /// <summary>
    /// Walked by DataFixCpg, and read by DataFixOpn for the category codes and period codes of the
    /// current branch.
    /// </summary>
    private XUseFile oIvCpgKsh;
    private XUseFile oIvNoteKsh;
    /// <summary>
    /// Searched by DataFixOpn with a seven-wide account number followed by the record's _oplg
    /// value.
    /// </summary>
    private XUseFile oIvLogHis;
    /// <summary>
    /// Precinct table: fixed by DataFixPct, then looked up or appended to in CODE order by
    /// DataFixMas.
    /// </summary>
    private XUseFile oIvPctKsh;
    /// <summary>
    /// These five tables are opened in FILE order after the CPG and DataFixOpn passes; DataFixMas
    /// then counts each client's records in them through EntUpDate.
    /// </summary>
    private XUseFile oIvRopnKsh;
    private XUseFile oIvEopnKsh;
    private XUseFile oIvWopnKsh;
    private XUseFile oIvVopnKsh;
    private XUseFile oIvGopnKsh;
    /// <summary>
    /// Record count of the current pass, used for the progress bar range and the in-file counter.
    /// DoDataFileFix sets it to 24 at the start of a run, and each pass then replaces it.
    /// </summary>
    private uint nTotBar;

    /// <summary>
    /// Report lines handed to the print object; DoDataFileFix replaces it with an empty array at
    /// each run.
    /// </summary>
    private __Array aMessage;
    /// <summary>
    /// Type arrays built by XBuildTypeArr for "C" and "E" in PBStart, and passed to XCCatFigure and
    /// XECatFigure.
    /// </summary>
    private __Array aCTypeArr;
    private __Array aETypeArr;
    /// <summary>
    /// Branch account values read in PBStart and passed to the category figure functions in
    /// DataFixOpn.
    /// </summary>
    private string cLoanAcct;
    private string cIntAcct;
    /// <summary>
    /// Width of a county code, taken from the trimmed _fcode of the COUNTY record that is current
    /// after opening; shorter county values are zero-padded to this width.
    /// </summary>
    private uint nCntyLen;

    /// <summary>
    /// Set by DataFixNote2 for each note record it checks and returned as its result; being static,
    /// it is shared by all instances.
    /// </summary>
    internal static bool Changed;

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] x)
    {
        // The event arrives as the first Clipper-style argument, and its Control is fetched by
        // name through IVarGet.
        __Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        __Usual uControl = oControlEvent.IsNil ? default(__Usual) : RtFn.IVarGet(__Usual.ToObject(oControlEvent), "Control");
        VO.Control oControl = (VO.Control)__Usual.ToObject(uControl);

        base.ButtonClick(oControlEvent);

        // When SkipEdit is set, the click is ignored after the base handler has run.
        if ((bool)this.SkipEdit)
        {
            return __Usual._NIL;
        }

        __Symbol symName = (__Symbol)oControl.NameSym;
        // Clicking the all box forces all five task boxes to its new state.
        if (symName == FieldSymbols._allcbx)
        {
            // Select or clear all tasks together
            if (oDCAllCBX.Checked == true)
            {
                oDCPrecinctCBX.Checked = true;
                oDCTransCBX.Checked = true;
                oDCMasterCBX.Checked = true;
                oDCStrayCBX.Checked = true;
                oDCDupCodeCBX.Checked = true;
            }
            else
            {
                oDCPrecinctCBX.Checked = false;
                oDCTransCBX.Checked = false;
                oDCMasterCBX.Checked = false;
                oDCStrayCBX.Checked = false;
                oDCDupCodeCBX.Checked = false;
            }
        }
        else if (__Usual.__InexactEquals(oDCAllCBX.Checked, true))
        {
            // Clearing a single task clears "all"
            if (symName == FieldSymbols._precinctcbx)
            {
                if (__Usual.__InexactEquals(oDCPrecinctCBX.Checked, false))
                    oDCAllCBX.Checked = false;
            }
            else if (symName == FieldSymbols._transcbx)
            {
                if (__Usual.__InexactEquals(oDCTransCBX.Checked, false))
                    oDCAllCBX.Checked = false;
            }
            else if (symName == FieldSymbols._mastercbx)
            {
                if (__Usual.__InexactEquals(oDCMasterCBX.Checked, false))
                    oDCAllCBX.Checked = false;
            }
            else if (symName == FieldSymbols._straycbx)
            {
                if (__Usual.__InexactEquals(oDCStrayCBX.Checked, false))
                    oDCAllCBX.Checked = false;
            }
            else if (symName == FieldSymbols._dupcodecbx)
            {
                if (__Usual.__InexactEquals(oDCDupCodeCBX.Checked, false))
                    oDCAllCBX.Checked = false;
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBCancel(params __Usual[] x)
    {
        // Clears the Modal flag that PostInit set, then closes the window.
        Modal = false;
        this.CloseWindow();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] x)
    {
        // Disable the OK Button
        oCCPBDisplay.Disable();
        // Both buttons stay disabled for the whole run and are enabled only after the globals have
        // been reopened.
        oCCPBStart.Disable();
        // Builds the "C" and "E" type arrays that DataFixOpn later uses to work out empty
        // categories.
        aCTypeArr = ZipCodes.Functions.XBuildTypeArr("C");
        aETypeArr = ZipCodes.Functions.XBuildTypeArr("E");
        // Moves the global branch table to the branch record, so that the loan and interest
        // account fields can be read from it.
        ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
        cLoanAcct = (string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20loan);     // Loan Account field in BRANCH
        cIntAcct = (string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20int);       // Int Account  field in BRANCH
        // The account values and type arrays are taken first, ahead of XCloseTheGlobals, and
        // XOpenTheGlobals runs only after DoDataFileFix returns, so the whole fix works with the
        // globals closed.
        ZipCodes.Functions.XCloseTheGlobals(true, 1);
        // Old and temporary files are removed before any table is rebuilt or opened.
        ZipCodes.Functions.XDelOldFiles();
        ZipCodes.Functions.XDelTemFiles();

        DoDataFileFix();
        ZipCodes.Functions.XOpenTheGlobals(1);

        // Enable Okay if it is still there
        oCCPBDisplay.Enable();
        oCCPBStart.Enable();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // Security Check
        if (!ZipCodes.Functions.XPassWord(this, 75))
        {
            // A failed password check returns false before any control is touched.
            return false;
        }

        // Hide the counters until you need them
        oDCInFileFx.Hide();
        oDCFxInFile.Hide();
        oDCFxChecked.Hide();
        oDCCheckedFx.Hide();
        oDCFxFixed.Hide();
        oDCFixedFx.Hide();
        oDCFileFx.Hide();
        oDCFxFile.Hide();
        oDCFxDesc.Hide();

        // All tasks start ticked, so the default run does every pass.
        oDCAllCBX.Checked = true;
        oDCPrecinctCBX.Checked = true;
        oDCTransCBX.Checked = true;
        oDCMasterCBX.Checked = true;
        oDCStrayCBX.Checked = true;
        oDCDupCodeCBX.Checked = true;

        // See if all of the windows are closed that need to be closed
        if (this.CheckOpenWindows() == false)
        {
            return false;
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DoDataFileFix(params __Usual[] x)
    {
        // Shows the counter labels, then resets nTotBar and the report lines before any pass runs.
        oDCInFileFx.Show();
        oDCFxInFile.Show();
        oDCFxChecked.Show();
        oDCCheckedFx.Show();
        oDCFxFixed.Show();
        oDCFixedFx.Show();
        oDCFileFx.Show();
        oDCFxFile.Show();
        oDCFxDesc.Show();

        nTotBar = 24;
        this.StartUtl = true;
        aMessage = new __Array(new __Usual[0]);

        // Fix Data Files
        uint nSource = 0;
        uint nTarget = 0;
        uint nFixed = 0;
        __Usual[] aArgs;

        // com.ksh
        oDCFxInfo.Buffer = "Rebuilding indexes";
        // XCdxfile rebuilds each table's index before the table is opened, and the order the later
        // passes need is set right after opening.
        ZipCodes.Functions.XCdxfile("COM", 1);
        oIvComKsh = new XUseFile("COM", "COM", false, false, 3);
        oIvComKsh.SetOrder("CODE");

        // cpg.ksh
        ZipCodes.Functions.XCdxfile("CPG", 1);
        oIvCpgKsh = new XUseFile("CPG", "CPG", false, false, 3);
        oIvCpgKsh.SetOrder("Type");

        // loghis
        ZipCodes.Functions.XCdxfile("LOGHIS", 1);
        oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", false, false, 3);
        oIvLogHis.SetOrder("LOG");

        // master
        ZipCodes.Functions.XCdxfile("MASTER", 1);
        // MASTER is opened in FILE order before any pass, because DataFixOpn, DataFixMas,
        // DataFixStray and FixEmails all seek client numbers in it.
        oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 3);
        oIvMaster.SetOrder("FILE");

        // The CPG pass and the five DataFixOpn passes run before the OPN tables are opened below.
        // DataFixOpn opens its own instance of each table, and the index of each is rebuilt
        // afterwards.
        if (__Usual.__InexactEquals(oDCTransCBX.Checked, true))
        {
            // The array stands in for by-reference arguments: DataFixCpg writes its deleted and
            // fixed counts back into slots 0 and 2 in its finally block, and they are read from
            // there.
            aArgs = new __Usual[] { nSource, nTarget, nFixed, "CPG", ZipCodes.Functions.GLOcSCHFORM + "s and Election Periods" };
            DataFixCpg(aArgs);
            nSource = (uint)aArgs[0];
            nTarget = (uint)aArgs[1];
            nFixed = (uint)aArgs[2];

            // For DataFixOpn the first slot holds the type letter, so the counts move one place:
            // deleted is read from slot 1 and fixed from slot 3, while slot 2 comes back as it was
            // passed in.
            aArgs = new __Usual[] { "C", nSource, nTarget, nFixed, "ROPN", "Receipts" };
            DataFixOpn(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];

            aArgs = new __Usual[] { "E", nSource, nTarget, nFixed, "EOPN", "Disbursements" };
            DataFixOpn(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];

            aArgs = new __Usual[] { "G", nSource, nTarget, nFixed, "GOPN", "Lists" };
            DataFixOpn(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];

            aArgs = new __Usual[] { "V", nSource, nTarget, nFixed, "VOPN", "Contacts" };
            DataFixOpn(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];

            aArgs = new __Usual[] { "W", nSource, nTarget, nFixed, "WOPN", "Workers" };
            DataFixOpn(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];
        }

        // ROPN
        ZipCodes.Functions.XCdxfile("ROPN", 1);
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", false, false, 3);
        oIvRopnKsh.SetOrder("FILE");
        // EOPN
        ZipCodes.Functions.XCdxfile("EOPN", 1);
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 3);
        oIvEopnKsh.SetOrder("FILE");

        // WOPN
        ZipCodes.Functions.XCdxfile("WOPN", 1);
        oIvWopnKsh = new XUseFile("WOPN", "WOPN", false, false, 3);
        oIvWopnKsh.SetOrder("FILE");

        // VOPN
        ZipCodes.Functions.XCdxfile("VOPN", 1);
        oIvVopnKsh = new XUseFile("VOPN", "VOPN", false, false, 3);
        oIvVopnKsh.SetOrder("FILE");

        // GOPN
        ZipCodes.Functions.XCdxfile("GOPN", 1);
        oIvGopnKsh = new XUseFile("GOPN", "GOPN", false, false, 3);
        oIvGopnKsh.SetOrder("FILE");

        // note.ksh
        ZipCodes.Functions.XCdxfile("NOTE", 1);
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", false, false, 3);
        oIvNoteKsh.SetOrder("FILE");

        // PCT
        ZipCodes.Functions.XCdxfile("PCT", 1);
        oIvPctKsh = new XUseFile("PCT", "PCT", false, false, 3);
        oIvPctKsh.SetOrder("COUNTY");

        // The precinct pass runs before the master pass, so DataFixMas reads PCT records that have
        // already been trimmed and cleared of duplicates.
        if (__Usual.__InexactEquals(oDCPrecinctCBX.Checked, true))
        {
            // Fix PCT.KSH
            oDCFxFile.Buffer = "PCT.KSH";
            oDCFxDesc.Buffer = "Precincts";
            aArgs = new __Usual[] { oIvPctKsh, nSource, nTarget, nFixed };
            __Usual lPctFixed = DataFixPct(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];
            // When DataFixPct returns true, PCT is packed, closed, given a rebuilt index and
            // reopened; the reopened instance gets no order set here.
            if ((bool)lPctFixed)
            {
                oIvPctKsh.Pack();
                oIvPctKsh.Close();
                ZipCodes.Functions.XCdxfile("PCT", 1);
                oIvPctKsh = new XUseFile("PCT", "PCT", false, false, 3);
            }
        }

        // DataFixMas gets the open MASTER instance in its first slot; DataFixNote works on the
        // NOTE instance and takes only the three counters.
        if (__Usual.__InexactEquals(oDCMasterCBX.Checked, true))
        {
            // Fix MASTER.KSH
            oDCFxFile.Buffer = "MASTER.KSH";
            oDCFxDesc.Buffer = "Master File";
            aArgs = new __Usual[] { oIvMaster, nSource, nTarget, nFixed };
            DataFixMas(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];

            aArgs = new __Usual[] { nSource, nTarget, nFixed };
            DataFixNote(aArgs);
            nSource = (uint)aArgs[0];
            nTarget = (uint)aArgs[1];
            nFixed = (uint)aArgs[2];
        }
        //
        // Dup Code Fix
        //
        if (__Usual.__InexactEquals(oDCDupCodeCBX.Checked, true))
        {
            // GOPN, VOPN and WOPN are each checked for repeated code and date pairs per client. A
            // true result packs the table, closes it and rebuilds its index, and the table is not
            // reopened.
            aArgs = new __Usual[] { "G", nSource, nTarget, nFixed, oIvGopnKsh, "Lists" };
            __Usual lListDups = DataFixDupCode(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];
            if ((bool)lListDups)
            {
                oDCFxDesc.Buffer = "Permanently Removing Dups from File";
                oIvGopnKsh.Pack();
                oIvGopnKsh.Close();
                ZipCodes.Functions.XCdxfile("GOPN", 1);
            }

            aArgs = new __Usual[] { "V", nSource, nTarget, nFixed, oIvVopnKsh, "Contacts" };
            __Usual lContactDups = DataFixDupCode(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];
            if ((bool)lContactDups)
            {
                oDCFxDesc.Buffer = "Permanently Removing Dups from File";
                oIvVopnKsh.Pack();
                oIvVopnKsh.Close();
                ZipCodes.Functions.XCdxfile("VOPN", 1);
            }

            aArgs = new __Usual[] { "W", nSource, nTarget, nFixed, oIvWopnKsh, "Workers" };
            __Usual lWorkerDups = DataFixDupCode(aArgs);
            nSource = (uint)aArgs[1];
            nTarget = (uint)aArgs[2];
            nFixed = (uint)aArgs[3];
            if ((bool)lWorkerDups)
            {
                oDCFxDesc.Buffer = "Permanently Removing Dups from File";
                oIvWopnKsh.Pack();
                oIvWopnKsh.Close();
                ZipCodes.Functions.XCdxfile("WOPN", 1);
            }
        }
        // All tables except MASTER are closed before the stray pass, which opens its own instance
        // of each support table while still seeking in MASTER.
        oIvComKsh.Close();
        oIvCpgKsh.Close();
        oIvLogHis.Close();
        oIvRopnKsh.Close();
        oIvEopnKsh.Close();
        if (oIvWopnKsh != null)
        {
            oIvWopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }
        oIvNoteKsh.Close();
        oIvPctKsh.Close();

        if (__Usual.__InexactEquals(oDCStrayCBX.Checked, true))
        {
            DataFixStray();
        }
        // MASTER is closed last, once DataFixStray is done with it, and the labels are cleared to
        // mark the end of the run.
        oIvMaster.Close();
        oDCFxFile.Buffer = CoreFn.Space(0);
        oDCFxDesc.Buffer = CoreFn.Space(0);
        oDCFxInFile.Buffer = CoreFn.Space(0);
        oDCFxFixed.Buffer = CoreFn.Space(0);
        oDCFxChecked.Buffer = CoreFn.Space(0);
        oDCFxInfo.Buffer = "Data File Fix is finished";
        oDCFxHelp.Buffer = CoreFn.Space(0);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // lStartPrn blocks a second print while one is running; a repeat call returns false at
        // once.
        if (lStartPrn)
        {
            return false;
        }
        lStartPrn = true;
        oCCPBCancel.Disable();

        // Builds the print object from the report title, the output device and the report number
        // that PostInit set.
        this.oPrintWindow = new DataFileFixPrintBase(this, "Data File Fix Report", sOutDevice, nReportNo);
        if ((bool)RtFn.Send(oPrintWindow, "IsValid"))
        {
            // Through late-bound Send calls, the print object receives the report lines, the
            // status label and the progress bar, then prints and is destroyed.
            RtFn.Send(oPrintWindow, "InitValues", aMessage, oDCFxInfo, oDCPrintBar);
            RtFn.Send(oPrintWindow, "StartPrinting", true);
            RtFn.Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
        }
        // On both paths, Cancel is enabled again and the guard is cleared, and the window closes
        // whether or not the printer object was valid.
        oCCPBCancel.Enable();
        lStartPrn = false;
        this.CloseWindow();
        return true;
    }

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // Sets the window up as modal and fixes the report number that PrintDisplay uses.
        this.Icon = new MODALLIGHT();
        Modal = true;
        nReportNo = 175;

        // Hide the print bar until you need it
        oDCPrintBar.Hide();

        // Disable the OK utility until you see the window
        oCCPBDisplay.Disable();

        oDCFxHelp.Buffer =
            "This module will fix problems with the database. Once started, it " +
            "should not be interrupted. " +
            "Make sure you have a good backup before starting.";

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DataFixStray(params __Usual[] x)
    {
        // Each entry pairs a support table with the field that holds its client number.
        __Array aFile = new __Array(new __Usual[0]);
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "CREG", FieldSymbols._filenum }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "EOPN", FieldSymbols._oano }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "GOPN", FieldSymbols._oano }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "NOTE", FieldSymbols._nano }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "ROPN", FieldSymbols._oano }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "VOPN", FieldSymbols._oano }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "WOPN", FieldSymbols._oano }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "MASTR2", FieldSymbols._fano }));
        RtFn.AAdd(aFile, new __Array(new __Usual[] { "MASSUP", FieldSymbols._fano }));

        // MASTER must be in FILE order, since each client number is looked up with Seek.
        oIvMaster.SetOrder("FILE");
        oDCFxInfo.Buffer = "Removing stray support file records";
        oDCFixedFx.Buffer = "Removed";
        oDCPrintBar.Show();
        // The loop index is 1-based, hence nFile - 1 when reading the two-column array.
        for (ushort nFile = 1; nFile <= RtFn.ALen(aFile); nFile++)
        {
            string cFile = (string)aFile[nFile - 1, 0];
            __Symbol symKey = (__Symbol)aFile[nFile - 1, 1];

            oDCFxFile.Buffer = cFile + ".KSH";
            oDCFxDesc.Buffer = "Removing Stray Records";
            // If a support table cannot be opened, the whole pass ends with false, and the tables
            // after it in the list are not checked.
            XUseFile oIvSuppKsh = new XUseFile(cFile, cFile, false, false, 7);
            if (!(bool)oIvSuppKsh.Used)
            {
                return false;
            }
            if (RtFn.__StringEquals(cFile, "NOTE"))
            {
                // Only NOTE records with NKEY "M" fall inside the filter and get checked.
                oIvSuppKsh.SetFilter(__Usual._NIL, "NKEY=\"M\"");
            }
            // The bar range and the counters restart for each support table.
            nTotBar = (uint)oIvSuppKsh.RecCount;
            oDCFxFixed.Buffer = CoreFn.Space(0);
            oDCFxInFile.Buffer = RtFn.Str2(nTotBar, 7);
            oDCPrintBar.UnitSize = 1;
            oDCPrintBar.Range32 = new VO.Range(1, nTotBar);
            oDCPrintBar.Position = 1;
            uint nSource = 0;
            uint nFixed = 0;
            oIvSuppKsh.GoTop();
            while (!(bool)oIvSuppKsh.EoF)
            {
                RtFn.DoEvents();
                // An abort leaves only the record loop of the current table; the for loop goes on
                // with the next table.
                if (lAbortWindow)
                {
                    break;
                }
                uint nClient;
                // Instr tests whether cFile occurs inside "NOTE/CREG". NOTE and CREG hold the
                // client number as text, which goes through Val, while the other tables hold it as
                // a number.
                if (CoreFn.Instr(cFile, "NOTE/CREG"))
                {
                    nClient = (uint)RtFn.Val((string)oIvSuppKsh.FIELDGET(symKey));
                }
                else
                {
                    nClient = (uint)oIvSuppKsh.FIELDGET(symKey);
                }
                // A record whose client is missing from MASTER, or whose client number is 0, is
                // deleted, stamped and counted as removed.
                bool lFound = (bool)oIvMaster.Seek(nClient, false, false);
                if (!lFound || nClient == 0)
                {
                    oDCFxFixed.Buffer = RtFn.Str2(++nFixed, 7);
                    oIvSuppKsh.Delete();
                    oIvSuppKsh.XReplDT();
                }
                else if (RtFn.__StringEquals(cFile, "MASTR2"))
                {
                    if ((bool)FixEmails(oIvSuppKsh))
                    {
                        oDCFxFixed.Buffer = RtFn.Str2(++nFixed, 7);
                    }
                }
                oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                oDCPrintBar.Advance(1);
                oIvSuppKsh.Skip(1);
            }
            oIvSuppKsh.Close();
        }
        oDCFixedFx.Buffer = "Fixed";
        oDCPrintBar.Hide();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nDeleted", "nDuplicate", "nFixed", "cFile", "cPrompt" })]
    public virtual __Usual DataFixCpg(params __Usual[] x)
    {
        // Reads the deleted and fixed counters from slots 0 and 2; slot 1 is neither read nor
        // written.
        int nArgs = x == null ? 0 : x.Length;
        __Usual nDeleted = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nFixed = nArgs >= 3 ? x[2] : __Usual._NIL;
        uint nSource = 0;
        bool lFixed = false;
        try
        {
            string cFile1 = "";
            string cFile2 = "";
            ushort nYear;

            // Walks CPG in its current order, which DoDataFileFix set to Type.
            nTotBar = (uint)oIvCpgKsh.RecCount;
            oDCFxInFile.Buffer = RtFn.Str2(nTotBar, 7);
            oDCPrintBar.UnitSize = 1;
            oDCPrintBar.Range32 = new VO.Range(1, nTotBar);
            oDCPrintBar.Position = 1;
            oDCPrintBar.Show();
            nDeleted = 0;
            nFixed = 0;
            oIvCpgKsh.GoTop();
            oDCPrintBar.Advance(1);
            while (!(bool)oIvCpgKsh.EoF)
            {
                RtFn.DoEvents();
                lFixed = false;
                // A blank record is deleted and stamped, yet the checks below still run on it.
                if ((bool)oIvCpgKsh.IsBlankRecord())
                {
                    oIvCpgKsh.Delete();
                    oIvCpgKsh.XReplDT();
                    nDeleted = nDeleted + 1;
                }
                // Only records of type "P" with an empty date get a date, derived from the year
                // found in the code or in the description.
                if (__Usual.__InexactEquals(oIvCpgKsh.FIELDGET(FieldSymbols._ftype), "P") &&
                    RtFn.Empty(oIvCpgKsh.FIELDGET(FieldSymbols._fdate)))
                {
                    cFile1 = (string)oIvCpgKsh.FIELDGET(FieldSymbols._fcode);
                    cFile2 = (string)oIvCpgKsh.FIELDGET(FieldSymbols._fdesc);
                    // Instr is true when the code's first letter occurs in "GP", so only codes
                    // beginning with G or P are dated.
                    if (CoreFn.Instr(CoreFn.SubStr3(cFile1, 1, 1), "GP"))
                    {
                        // Two-digit years are expanded: "G08" gives 8 and so 2008, and "P96" gives
                        // 96 and so 1996. A code with no digits after its letter gives 0, and so
                        // 2000.
                        nYear = (ushort)RtFn.Val(CoreFn.SubStr2(cFile1, 2));
                        if (nYear >= 0 && nYear < 100)
                        {
                            if (nYear <= 10)
                                nYear += 2000;
                            else
                                nYear += 1900;
                        }
                        else
                        {
                            // A year of 100 or more in the code is replaced by one read from the
                            // description. A description starting "00 " gives 2000; otherwise the
                            // text before the first space is used, so "2004 ..." gives 2004 and
                            // "96 ..." gives 1996.
                            if (RtFn.__StringEquals(RtFn.SubStr(cFile2, 1, 3), "00 "))
                            {
                                nYear = 2000;
                            }
                            else
                            {
                                uint nSpace = CoreFn.At(" ", cFile2);
                                nYear = (ushort)RtFn.Val(CoreFn.SubStr3(cFile2, 1, nSpace > 0 ? nSpace - 1 : CoreFn.SLen(cFile2)));
                                if (nYear > 0 && nYear <= 10)
                                    nYear += 2000;
                                else if (nYear > 0 && nYear < 100)
                                    nYear += 1900;
                            }
                        }
                        // Only years from 1980 to 2010 are written. The date comes from
                        // XElectionDate, given the code's first letter followed by the four-digit
                        // year, for example "G2008".
                        if (nYear >= 1980 && nYear <= 2010)
                        {
                            oIvCpgKsh.FIELDPUT(FieldSymbols._fdate,
                                ZipCodes.Functions.XElectionDate(CoreFn.SubStr3(cFile1, 1, 1) + RtFn.Str2(nYear, 4)));
                            lFixed = true;
                        }
                    }
                }
                // An empty _fq is filled through XReplQ and counts as a fix.
                if (RtFn.Empty(oIvCpgKsh.FIELDGET(FieldSymbols._fq)))
                {
                    oIvCpgKsh.XReplQ(true, false);
                    lFixed = true;
                }
                // Every changed record is counted, shown on the fixed counter and stamped with
                // XReplDT.
                if (lFixed)
                {
                    nFixed = nFixed + 1;
                    oDCFxFixed.Buffer = RtFn.Str2((__Float)nFixed, 7);
                    oIvCpgKsh.XReplDT();
                }
                oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                oDCPrintBar.Advance(1);
                oIvCpgKsh.Skip(1);
            }
            oDCPrintBar.Hide();
            // The value returned is lFixed for the last record walked; DoDataFileFix does not use
            // it.
            return lFixed;
        }
        finally
        {
            // Because this runs in finally, the counts are written back into the caller's array
            // even when the loop throws; slot 2 is written only when the caller passed at least
            // three values.
            if (nArgs >= 1)
            {
                x[0] = nDeleted;
                if (nArgs >= 3)
                {
                    x[2] = nFixed;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "cTip", "nDeleted", "nDuplicate", "nFixed", "oServer", "cPrompt" })]
    public virtual __Usual DataFixDupCode(params __Usual[] x)
    {
        int nArgs = x == null ? 0 : x.Length;
        __Usual cTip = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nDeleted = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual nDuplicate = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual nFixed = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual oServer = nArgs >= 5 ? x[4] : __Usual._NIL;
        __Usual cPrompt = nArgs >= 6 ? x[5] : __Usual._NIL;
        uint nSource = 0;
        bool lFixed = false;
        try
        {
            string cDupTemp = "";

            // cTip is the type letter, so the label reads, for example, "GOPN.KSH".
            oDCFxFile.Buffer = cTip + "OPN.KSH";
            oDCFxDesc.Buffer = cPrompt;
            oDCFxFixed.Buffer = CoreFn.Space(0);
            // The walk relies on FILE order keeping each client's records together, and duplicates
            // are found only between neighbours within one client.
            RtFn.Send(oServer, "SetOrder", "FILE");
            nTotBar = (uint)RtFn.IVarGet(__Usual.ToObject(oServer), "Reccount");
            oDCFxInFile.Buffer = RtFn.Str2(nTotBar, 7);
            oDCPrintBar.UnitSize = 1;
            oDCPrintBar.Range32 = new VO.Range(1, nTotBar);
            oDCPrintBar.Position = 1;
            oDCPrintBar.Show();
            // nDeleted and nFixed restart at zero, while nDuplicate keeps adding to the value
            // passed in.
            nDeleted = 0;
            nFixed = 0;
            RtFn.Send(oServer, "GoTop");
            oDCPrintBar.Advance(1);
            while (!(bool)RtFn.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                RtFn.DoEvents();
                lFixed = false;
                // The first record of each client sets the comparison key: _ocode followed by the
                // eight-digit DToS form of _odate.
                uint nOano = (uint)RtFn.Send(oServer, "FIELDGET", FieldSymbols._oano);
                cDupTemp = (string)(RtFn.Send(oServer, "FIELDGET", FieldSymbols._ocode) +
                    RtFn.DToS((__Date)RtFn.Send(oServer, "FIELDGET", FieldSymbols._odate)));
                oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                oDCPrintBar.Advance(1);
                RtFn.Send(oServer, "Skip", 1);

                // Remaining records of the same client: same code and date is a duplicate
                while (__Usual.__InexactEquals(RtFn.Send(oServer, "FIELDGET", FieldSymbols._oano), nOano) &&
                       !(bool)RtFn.IVarGet(__Usual.ToObject(oServer), "Eof"))
                {
                    string cCurrent = (string)(RtFn.Send(oServer, "FIELDGET", FieldSymbols._ocode) +
                        RtFn.DToS((__Date)RtFn.Send(oServer, "FIELDGET", FieldSymbols._odate)));
                    if (__Usual.__InexactEquals(cCurrent, cDupTemp))
                    {
                        lFixed = true;
                        RtFn.Send(oServer, "DELETE");
                    }
                    else
                    {
                        cDupTemp = cCurrent;
                    }
                    // lFixed is reset only when a new client starts, so after the first duplicate
                    // every later record of that client adds to nFixed and nDuplicate.
                    if (lFixed)
                    {
                        nFixed = nFixed + 1;
                        nDuplicate = nDuplicate + 1;
                        oDCFxFixed.Buffer = RtFn.Str2((__Float)nFixed, 7);
                    }
                    oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                    oDCPrintBar.Advance(1);
                    RtFn.Send(oServer, "Skip", 1);
                }
            }
            oDCPrintBar.Hide();
            // Returns lFixed as left by the last client; DoDataFileFix uses this value to decide
            // whether to pack the table.
            return lFixed;
        }
        finally
        {
            if (nArgs >= 2)
            {
                x[1] = nDeleted;
                if (nArgs >= 3)
                {
                    x[2] = nDuplicate;
                    if (nArgs >= 4)
                    {
                        x[3] = nFixed;
                    }
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "nDeleted", "nDuplicate", "nFixed" })]
    public virtual __Usual DataFixNote(params __Usual[] x)
    {
        int nArgs = x == null ? 0 : x.Length;
        __Usual nDeleted = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nFixed = nArgs >= 3 ? x[2] : __Usual._NIL;
        try
        {
            string cNano = "";
            string cPrefix = "";
            __Usual[] aArgs;

            // The bar range uses the OrderKeyCount of NOTE in FILE order rather than its RecCount.
            nTotBar = (uint)oIvNoteKsh.OrderKeyCount();
            oDCFxInFile.Buffer = RtFn.Str2(nTotBar, 7);
            oDCPrintBar.UnitSize = 1;
            oDCPrintBar.Range32 = new VO.Range(1, nTotBar);
            oDCPrintBar.Position = 1;
            oDCPrintBar.Show();
            uint nSource = 1;
            nDeleted = 0;
            nFixed = 0;
            oDCFxFixed.Buffer = CoreFn.Space(0);
            oDCFxInfo.Buffer = "Checking Note File";
            oIvNoteKsh.GoTop();
            while (!(bool)oIvNoteKsh.EoF)
            {
                RtFn.DoEvents();
                // An abort returns false at once, and the finally block still writes the counters
                // back.
                if (lAbortWindow)
                {
                    return false;
                }
                bool lFixed = false;
                // Live records with key "M" are handled as a group of records that share the same
                // key and _nano. First each record goes through DataFixNote2, then the group is
                // walked again to renumber it.
                if (__Usual.__InexactEquals(oIvNoteKsh.FIELDGET(FieldSymbols._nkey), "M") && !(bool)oIvNoteKsh.Deleted)
                {
                    cKey = (string)oIvNoteKsh.FIELDGET(FieldSymbols._nkey);
                    cNano = (string)oIvNoteKsh.FIELDGET(FieldSymbols._nano);
                    uint nFirstRec = (uint)oIvNoteKsh.RecNo;
                    while (__Usual.__InexactEquals(oIvNoteKsh.FIELDGET(FieldSymbols._nkey) + oIvNoteKsh.FIELDGET(FieldSymbols._nano), cKey + cNano) &&
                           !(bool)oIvNoteKsh.EoF)
                    {
                        // DataFixNote2 writes its deleted count back into this one-slot array.
                        aArgs = new __Usual[] { nDeleted };
                        __Usual lNoteFixed = DataFixNote2(aArgs);
                        nDeleted = aArgs[0];
                        if ((bool)lNoteFixed)
                        {
                            nFixed = nFixed + 1;
                            oIvNoteKsh.XReplDT();
                        }
                        oIvNoteKsh.Skip(1);
                        oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                        oDCPrintBar.Advance(1);
                    }
                    // Renumber the notes of this client
                    oIvNoteKsh.GoTo(nFirstRec);
                    uint nNoteNo = 0;
                    while (__Usual.__InexactEquals(oIvNoteKsh.FIELDGET(FieldSymbols._nkey) + oIvNoteKsh.FIELDGET(FieldSymbols._nano), cKey + cNano) &&
                           !(bool)oIvNoteKsh.EoF)
                    {
                        cPrefix = RtFn.Str2(++nNoteNo, 3);
                        if (__Usual.__InexactNotEquals(oIvNoteKsh.FIELDGET(FieldSymbols._ncnt), cPrefix))
                        {
                            oIvNoteKsh.RecLock();
                            oIvNoteKsh.FIELDPUT(FieldSymbols._ncnt, cPrefix);
                            oIvNoteKsh.RecUnLockCommit();
                            nFixed = nFixed + 1;
                            oIvNoteKsh.XReplDT();
                            // After the write, the record pointer moves off and back to the same
                            // record before the Skip below.
                            uint nRec = (uint)oIvNoteKsh.RecNo;
                            oIvNoteKsh.Skip(1);
                            oIvNoteKsh.GoTo(nRec);
                        }
                        oIvNoteKsh.Skip(1);
                    }
                }
                else
                {
                    // Records outside an "M" group are checked one at a time: deleted ones are
                    // only counted, and live ones go through DataFixNote2.
                    if ((bool)oIvNoteKsh.Deleted)
                    {
                        nDeleted = nDeleted + 1;
                    }
                    else
                    {
                        aArgs = new __Usual[] { nDeleted };
                        __Usual lNoteFixed = DataFixNote2(aArgs);
                        nDeleted = aArgs[0];
                        lFixed = (bool)lNoteFixed;
                    }
                    oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                    if (lFixed)
                    {
                        nFixed = nFixed + 1;
                        oDCFxFixed.Buffer = RtFn.Str2((__Float)nFixed, 7);
                    }
                    oDCPrintBar.Advance(1);
                    oIvNoteKsh.Skip(1);
                }
            }
            oDCPrintBar.Hide();
            // Returns true once the whole file has been walked; the only false result comes from
            // an abort.
            return true;
        }
        finally
        {
            if (nArgs >= 1)
            {
                x[0] = nDeleted;
                if (nArgs >= 3)
                {
                    x[2] = nFixed;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "nDeleted" })]
    public virtual __Usual DataFixNote2(params __Usual[] x)
    {
        int nArgs = x == null ? 0 : x.Length;
        __Usual nDeleted = nArgs >= 1 ? x[0] : __Usual._NIL;
        try
        {
            // Works on the current NOTE record and reports, through the shared Changed flag,
            // whether the caller should count it.
            Changed = false;

            if (RtFn.Empty(oIvNoteKsh.FIELDGET(FieldSymbols._fq)))
            {
                oIvNoteKsh.XReplQ(true, false);
                Changed = true;
            }
            // An empty Fdt is not filled here; it only sets Changed.
            if (RtFn.Empty(oIvNoteKsh.FIELDGET(FieldSymbols.Fdt)))
            {
                Changed = true;
            }
            // A live note with an empty _npad is deleted and adds one to the deleted count written
            // back to the caller.
            if (!(bool)oIvNoteKsh.Deleted)
            {
                if (RtFn.Empty(oIvNoteKsh.FIELDGET(FieldSymbols._npad)))
                {
                    oIvNoteKsh.Delete();
                    nDeleted = nDeleted + 1;
                    Changed = true;
                }
            }
            return Changed;
        }
        finally
        {
            if (nArgs >= 1)
            {
                x[0] = nDeleted;
            }
        }
    }

    [ClipperCallingConvention(new string[] { "cTip", "nDeleted", "nDuplicate", "nFixed", "cFile", "cPrompt" })]
    public virtual __Usual DataFixOpn(params __Usual[] x)
    {
        // Slot layout: 0 type letter, 1 deleted count, 3 fixed count, 4 table name, 5 prompt; slot
        // 2 is neither read nor written.
        int nArgs = x == null ? 0 : x.Length;
        __Usual cTip = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nDeleted = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual nFixed = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual cFile = nArgs >= 5 ? x[4] : __Usual._NIL;
        __Usual cPrompt = nArgs >= 6 ? x[5] : __Usual._NIL;
        bool lFixed = false;
        uint nSource = 0;
        __Array aArray = null;
        try
        {
            string cPlg = "";
            string cKey = "";
            string cOcat = "";
            string cOpgyr = "";
            string cOdesc = "";
            string cValue = "";
            string cOplg = "";
            string cLogPlg = "";
            bool lDeleted;
            uint nOano;

            oDCFxFile.Buffer = cFile + ".KSH";
            oDCFxDesc.Buffer = cPrompt;
            oDCFxInfo.Buffer = "Checking Support Files";
            oDCFxFixed.Buffer = CoreFn.Space(0);
            oIvMaster.SetOrder("FILE");

            // Opens a separate instance of the table; if that fails, the pass returns false before
            // the bar is set up.
            XUseFile oIvOpnKsh = new XUseFile(cFile, "", false, false, 7);
            if (!(bool)oIvOpnKsh.Used)
            {
                return false;
            }

            // For "C" and "E", the category codes and period codes of the current branch are
            // collected from CPG before the walk.
            if (CoreFn.Instr((string)cTip, "CE"))
            {
                // Set up the category codes of this branch
                oIvCpgKsh.SetOrder("CatCode");
                oIvCpgKsh.GoTop();
                // The list starts with five spaces, so a blank _ocat or _opgyr of up to five
                // characters is found by Instr and is not cleared below.
                cOcat = CoreFn.Space(5);
                while (!(bool)oIvCpgKsh.EoF)
                {
                    if (__Usual.__InexactEquals(oIvCpgKsh.FIELDGET(FieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                    {
                        cOcat = (string)(cOcat + oIvCpgKsh.FIELDGET(FieldSymbols._fcode));
                    }
                    oIvCpgKsh.Skip(1);
                }

                // Set up the election periods of this branch
                aArray = new __Array(new __Usual[0]);
                oIvCpgKsh.SetOrder("PGYRCode");
                oIvCpgKsh.GoTop();
                cOpgyr = CoreFn.Space(5);
                while (!(bool)oIvCpgKsh.EoF)
                {
                    if (__Usual.__InexactEquals(oIvCpgKsh.FIELDGET(FieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                    {
                        cOpgyr = (string)(cOpgyr + oIvCpgKsh.FIELDGET(FieldSymbols._fcode));
                        // Each period of the branch is stored as {date, code}, and the array is
                        // sorted by date with the latest first before being passed to XPGYRFigure.
                        RtFn.AAdd(aArray, new __Array(new __Usual[] {
                            oIvCpgKsh.FIELDGET(FieldSymbols._fdate),
                            oIvCpgKsh.FIELDGET(FieldSymbols._fcode) }));
                    }
                    oIvCpgKsh.Skip(1);
                }
                if (RtFn.ALen(aArray) != 0)
                {
                    RtFn.ASort(aArray, __Usual._NIL, __Usual._NIL,
                        new CodeBlock2(new ValueCombiner<__Usual, __Usual, __Usual>((a, b) => a[0] > b[0]), " {|x, y| x[1] > y[1]}"));
                }
            }

            // com.ksh
            oIvComKsh.SetOrder("CODE");
            // After ClearIndex the walk follows record number order, and nTotBar is the table's
            // RecCount.
            oIvOpnKsh.ClearIndex();
            nTotBar = (uint)oIvOpnKsh.RecCount;
            oDCFxInFile.Buffer = RtFn.Str2(nTotBar, 7);
            oDCPrintBar.UnitSize = 1;
            oDCPrintBar.Range32 = new VO.Range(1, nTotBar);
            oDCPrintBar.Position = 1;
            oDCPrintBar.Show();
            nDeleted = 0;
            nFixed = 0;
            oIvOpnKsh.GoTop();
            oDCPrintBar.Advance(1);
            while (!(bool)oIvOpnKsh.EoF)
            {
                RtFn.DoEvents();
                lFixed = false;
                nOano = (uint)oIvOpnKsh.FIELDGET(FieldSymbols._oano);
                // When the account number is not in MASTER, the record keeps its own county and
                // no master key is used.
                if ((bool)oIvMaster.Seek(nOano, false, false))
                {
                    // cPlg, the master key, is later passed to the category figure functions.
                    cOplg = (string)oIvMaster.FIELDGET(FieldSymbols._fcounty);
                    cPlg = (string)oIvMaster.FIELDGET(FieldSymbols._fkey);
                }
                else
                {
                    cOplg = (string)oIvOpnKsh.FIELDGET(FieldSymbols._ocounty);
                    cPlg = CoreFn.Space(0);
                }

                // Check if county has changed
                if (__Usual.__InexactNotEquals(cTip, "E"))
                {
                    if (__Usual.__InexactNotEquals(cOplg, oIvOpnKsh.FIELDGET(FieldSymbols._ocounty)))
                    {
                        oIvOpnKsh.FIELDPUT(FieldSymbols._ocounty, cOplg);
                        lFixed = true;
                    }
                }

                // Check description
                if (__Usual.__InexactNotEquals(cTip, "G") && RtFn.Empty(oIvOpnKsh.FIELDGET(FieldSymbols._odesc)))
                {
                    cOdesc = ZipCodes.Functions.XSayDesc((string)cTip, (string)oIvOpnKsh.FIELDGET(FieldSymbols._ocode), oIvComKsh);
                    oIvOpnKsh.FIELDPUT(FieldSymbols._odesc, cOdesc);
                    lFixed = true;
                }

                // A blank record is deleted and stamped, and the checks below still run on it.
                if ((bool)oIvOpnKsh.IsBlankRecord())
                {
                    oIvOpnKsh.Delete();
                    oIvOpnKsh.XReplDT();
                }

                if (RtFn.Empty(oIvOpnKsh.FIELDGET(FieldSymbols._fq)))
                {
                    oIvOpnKsh.XReplQ(true, false);
                    lFixed = true;
                }

                if (!(bool)oIvOpnKsh.Deleted)
                {
                    lDeleted = false;
                    // Category can not be checked if branch does not match
                    if (__Usual.__InexactEquals(oIvOpnKsh.FIELDGET(FieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
                    {
                        if (CoreFn.Instr((string)cTip, "CE"))
                        {
                            if (!CoreFn.Instr((string)oIvOpnKsh.FIELDGET(FieldSymbols._ocat), cOcat))
                            {
                                oIvOpnKsh.FIELDPUT(FieldSymbols._ocat, CoreFn.Space(0));
                                lFixed = true;
                            }
                            if (!CoreFn.Instr((string)oIvOpnKsh.FIELDGET(FieldSymbols._opgyr), cOpgyr))
                            {
                                oIvOpnKsh.FIELDPUT(FieldSymbols._opgyr, CoreFn.Space(0));
                                lFixed = true;
                            }
                            if (RtFn.Empty(oIvOpnKsh.FIELDGET(FieldSymbols._opgyr)))
                            {
                                cValue = ZipCodes.Functions.XPGYRFigure(CoreFn.Space(0), aArray, (__Date)oIvOpnKsh.FIELDGET(FieldSymbols._odate));
                                if (!RtFn.Empty(cValue))
                                {
                                    oIvOpnKsh.FIELDPUT(FieldSymbols._opgyr, cValue);
                                    lFixed = true;
                                }
                            }
                            if (RtFn.Empty(oIvOpnKsh.FIELDGET(FieldSymbols._ocat)))
                            {
                                if (__Usual.__InexactEquals(cTip, "C"))
                                {
                                    cValue = ZipCodes.Functions.XCCatFigure(cPlg, oIvOpnKsh, CoreFn.Space(0),
                                        aCTypeArr, cLoanAcct, cIntAcct);
                                }
                                else
                                {
                                    cValue = ZipCodes.Functions.XECatFigure(cPlg, oIvOpnKsh, CoreFn.Space(0),
                                        aETypeArr, cLoanAcct, cIntAcct);
                                }
                                if (!RtFn.Empty(cValue))
                                {
                                    oIvOpnKsh.FIELDPUT(FieldSymbols._ocat, cValue);
                                    lFixed = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For records of another branch in "C" and "E" tables, type "3D" is
                        // changed to "3P".
                        if (CoreFn.Instr((string)cTip, "CE") &&
                            __Usual.__InexactEquals(oIvOpnKsh.FIELDGET(FieldSymbols._otype), "3D"))
                        {
                            oIvOpnKsh.FIELDPUT(FieldSymbols._otype, "3P");
                            lFixed = true;
                        }
                    }
                }
                else
                {
                    // Deleted records skip the field checks and are counted, and their log entry
                    // is removed below.
                    lDeleted = true;
                    nDeleted = nDeleted + 1;
                }

                // now let's fix the logs!
                if (!RtFn.Empty(oIvOpnKsh.FIELDGET(FieldSymbols._oplg)))
                {
                    // The log key is the account number as a seven-wide right-aligned string
                    // followed by _oplg; for example, account 42 gives five spaces, then "42",
                    // then the _oplg value.
                    cKey = RtFn.Str2((__Float)oIvOpnKsh.FIELDGET(FieldSymbols._oano), 7);
                    cLogPlg = (string)oIvOpnKsh.FIELDGET(FieldSymbols._oplg);
                    if ((bool)oIvLogHis.Seek(cKey + cLogPlg, false, false))
                    {
                        // When the record is deleted, its matching log entry is deleted too.
                        if (lDeleted)
                        {
                            oIvLogHis.Delete();
                        }
                        else if (__Usual.__InexactEquals(cTip, "E") &&
                                 __Usual.__InexactEquals(oIvLogHis.FIELDGET(FieldSymbols._f17log), "CANDINFO"))
                        {
                            if (__Usual.__InexactEquals(oIvOpnKsh.FIELDGET(FieldSymbols._ocat), "17"))
                            {
                                oIvOpnKsh.FIELDPUT(FieldSymbols._ocat, "21");
                            }
                            else if (__Usual.__InexactEquals(oIvOpnKsh.FIELDGET(FieldSymbols._ocat), "21"))
                            {
                                oIvOpnKsh.FIELDPUT(FieldSymbols._ocat, "23");
                                lFixed = true;
                            }
                        }
                    }
                    else
                    {
                        // A log reference with no matching LOGHIS entry is cleared.
                        lFixed = true;
                        oIvOpnKsh.FIELDPUT(FieldSymbols._oplg, CoreFn.Space(0));
                    }
                }
                if (lFixed)
                {
                    nFixed = nFixed + 1;
                    oDCFxFixed.Buffer = RtFn.Str2((__Float)nFixed, 7);
                    oIvOpnKsh.XReplDT();
                }
                oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                oDCPrintBar.Advance(1);
                oIvOpnKsh.Skip(1);
            }
            oDCPrintBar.Hide();
            oIvOpnKsh.Close();
            // Closes the instance opened above, then returns lFixed for the last record walked.
            return lFixed;
        }
        finally
        {
            if (nArgs >= 2)
            {
                x[1] = nDeleted;
                if (nArgs >= 4)
                {
                    x[3] = nFixed;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "oServer", "nDeleted", "nDuplicate", "nFixed" })]
    public virtual __Usual DataFixPct(params __Usual[] x)
    {
        int nArgs = x == null ? 0 : x.Length;
        __Usual oServer = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nDeleted = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual nDuplicate = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual nFixed = nArgs >= 4 ? x[3] : __Usual._NIL;
        bool lFixed = false;
        try
        {
            string cLastCode = "";
            string cLastKey = "";
            string cCounty = "";
            string cCntyName = "";
            string cWard = "";

            // COUNTY is opened here to supply the padding width and county names; it is closed
            // after the first pass.
            XUseFile oIvCounty = new XUseFile("COUNTY", "COUNTY", false, false, 7);
            oIvCounty.SetOrder("CODE");
            nCntyLen = CoreFn.SLen(CoreFn.AllTrim((string)oIvCounty.FIELDGET(FieldSymbols._fcode)));
            // The field structure of PCT.KSH gives each field's type in its second column; only
            // "C" fields are trimmed.
            __Array aStruct = ZipCodes.Functions.XFileStructureArray("PCT.KSH");
            uint nFields = RtFn.ALen(aStruct);
            nTotBar = (uint)RtFn.Send(oServer, "OrderKeyCount");
            oDCFxInFile.Buffer = RtFn.Str2(nTotBar, 7);
            oDCFxFixed.Buffer = CoreFn.Space(0);
            // InitShow sets up the bar for nTotBar records and shows it.
            oDCPrintBar.InitShow(nTotBar);
            oDCFxInfo.Buffer = "Checking Precinct File";
            uint nSource = 1;
            nDeleted = 0;
            nDuplicate = 0;
            nFixed = 0;
            // The first walk follows SetIndex with no argument; the PCT index is set and rebuilt
            // only for the duplicate pass.
            RtFn.Send(oServer, "SetIndex");
            RtFn.Send(oServer, "GoTop");
            while (!(bool)RtFn.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                RtFn.DoEvents();
                lFixed = false;
                if (!(bool)RtFn.IVarGet(__Usual.ToObject(oServer), "Deleted"))
                {
                    // A blank record is deleted and stamped, but the field fixes below still run
                    // on it.
                    if ((bool)RtFn.Send(oServer, "IsBlankRecord"))
                    {
                        RtFn.Send(oServer, "DELETE");
                        RtFn.Send(oServer, "XReplDT");
                    }
                    // Remove leading blanks from character fields
                    for (uint nField = 1; nField <= nFields; nField++)
                    {
                        if (__Usual.__InexactEquals(aStruct[(int)nField - 1, 1], "C") &&
                            !RtFn.Empty(RtFn.Send(oServer, "FIELDGET", nField)))
                        {
                            string cTrimmed = CoreFn.LTrim((string)RtFn.Send(oServer, "FIELDGET", nField));
                            if (__Usual.__InexactNotEquals(RtFn.Send(oServer, "FIELDGET", nField), cTrimmed))
                            {
                                RtFn.Send(oServer, "FIELDPUT", nField, cTrimmed);
                                lFixed = true;
                            }
                        }
                    }
                    cCounty = CoreFn.AllTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcounty));
                    if (!RtFn.Empty(cCounty))
                    {
                        // A county shorter than nCntyLen is zero-padded. With nCntyLen 3, "6"
                        // becomes "006", and the precinct code "6-12" becomes "006-12" because the
                        // part before the dash has the same numeric value as the county.
                        if (CoreFn.SLen(cCounty) < nCntyLen)
                        {
                            cCounty = RtFn.PadL(cCounty, nCntyLen, "0");
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, cCounty);
                            uint nAtPos = CoreFn.At2("-", (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._prec_code));
                            if (nAtPos != 0)
                            {
                                string cPrecCode = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._prec_code);
                                if (__Usual.__InexactEquals(RtFn.Val(CoreFn.SubStr3(cPrecCode, 1, nAtPos - 1)), RtFn.Val(cCounty)))
                                {
                                    RtFn.Send(oServer, "FIELDPUT", FieldSymbols._prec_code, cCounty + CoreFn.SubStr2(cPrecCode, nAtPos));
                                }
                            }
                            lFixed = true;
                        }
                    }
                    // An empty county name is filled from COUNTY, looked up by the trimmed and
                    // possibly padded county.
                    if (RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcntyname)))
                    {
                        if ((bool)oIvCounty.Seek(cCounty, false, false))
                        {
                            cCntyName = (string)oIvCounty.FIELDGET(FieldSymbols._fdesc);
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcntyname, cCntyName);
                            lFixed = true;
                        }
                    }
                    cWard = CoreFn.AllTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fward));
                    // A one-character ward gets a leading zero, so "5" becomes "05".
                    if (CoreFn.SLen(cWard) == 1)
                    {
                        RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fward, "0" + cWard);
                        lFixed = true;
                    }
                    if (RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fq)))
                    {
                        RtFn.Send(oServer, "XReplQ", true, false);
                        lFixed = true;
                    }
                }
                else
                {
                    nDeleted = nDeleted + 1;
                }
                if (lFixed)
                {
                    nFixed = nFixed + 1;
                    oDCFxFixed.Buffer = RtFn.Str2((__Float)nFixed, 7);
                    RtFn.Send(oServer, "XReplDT");
                }
                oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                oDCPrintBar.Advance(1);
                RtFn.Send(oServer, "Skip", 1);
            }
            oIvCounty.Close();
            oDCPrintBar.Hide();

            // Remove duplicate precincts
            RtFn.Send(oServer, "SetIndex", "PCT");
            RtFn.Send(oServer, "Reindex");
            RtFn.Send(oServer, "SetOrder", "COUNTY");
            oDCFxFixed.Buffer = CoreFn.Space(0);
            oDCPrintBar.InitShow(nTotBar);
            oDCFxInfo.Buffer = "Removing Precinct Duplicates";
            nSource = 1;
            nDeleted = 0;
            nDuplicate = 0;
            nFixed = 0;
            RtFn.Send(oServer, "GoTop");
            // The starting values are runs of X characters, so the first record is normally kept;
            // cLastKey has the width of the first record's combined key.
            cLastCode = CoreFn.Replicate("X", 10);
            cLastKey = CoreFn.Replicate("X", RtFn.Len(
                RtFn.Send(oServer, "FIELDGET", FieldSymbols._fmuntwp) +
                RtFn.Send(oServer, "FIELDGET", FieldSymbols._fward) +
                RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpct)));
            while (!(bool)RtFn.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                RtFn.DoEvents();
                __Usual uPrecCode = RtFn.Send(oServer, "FIELDGET", FieldSymbols._prec_code);
                __Usual uKey = RtFn.Send(oServer, "FIELDGET", FieldSymbols._fmuntwp) +
                               RtFn.Send(oServer, "FIELDGET", FieldSymbols._fward) +
                               RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpct);
                // A record counts as a duplicate when its non-empty _prec_code equals that of the
                // last kept record, or when its _fmuntwp, _fward and _fpct together equal the last
                // kept combination.
                if ((__Usual.__InexactEquals(uPrecCode, cLastCode) && !RtFn.Empty(uPrecCode)) ||
                    __Usual.__InexactEquals(uKey, cLastKey))
                {
                    RtFn.Send(oServer, "DELETE");
                    RtFn.Send(oServer, "XReplDT");
                    nDuplicate = nDuplicate + 1;
                    lFixed = true;
                }
                else
                {
                    cLastCode = (string)uPrecCode;
                    cLastKey = (string)uKey;
                    lFixed = false;
                }
                if (lFixed)
                {
                    nFixed = nFixed + 1;
                    oDCFxFixed.Buffer = RtFn.Str2((__Float)nFixed, 7);
                    RtFn.Send(oServer, "XReplDT");
                }
                oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                oDCPrintBar.Advance(1);
                RtFn.Send(oServer, "Skip", 1);
            }
            oIvCounty.Close();
            oDCPrintBar.Hide();
            // Returns lFixed for the last record of the duplicate pass; when it is true,
            // DoDataFileFix packs and reopens PCT.
            return lFixed;
        }
        finally
        {
            if (nArgs >= 2)
            {
                x[1] = nDeleted;
                if (nArgs >= 3)
                {
                    x[2] = nDuplicate;
                    if (nArgs >= 4)
                    {
                        x[3] = nFixed;
                    }
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "oServer", "nDeleted", "nDuplicate", "nFixed" })]
    public virtual __Usual DataFixMas(params __Usual[] x)
    {
        int nArgs = x == null ? 0 : x.Length;
        __Usual oServer = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nDeleted = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual nDuplicate = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual nFixed = nArgs >= 4 ? x[3] : __Usual._NIL;
        try
        {
            bool lFixed;
            uint nOano;
            string cPrefix = "";
            string cW = "";
            string cPctCode = "";
            string cMuntwp = "";
            string cPrec = "";
            string cPhone = "";
            string cDob = "";
            string cPctCounty = "";
            string cPctMuntwp = "";
            string cPctWard = "";
            string cPctPhone = "";
            string cZip = "";
            string cNote = "";
            string cCntyName = "";
            string cEmail1 = "";
            string cEmail2 = "";
            string cEmail = "";
            __Date dODate;
            __Date dEDate;
            int nWorker, nEntered, nUpdated, nList, nContact;
            uint nAt;
            __Usual[] aArgs;

            uint nSource = 1;
            // Width of the e-mail field, measured on the current record's value; used to pad the
            // rebuilt address before comparing it with the stored one.
            uint nEmailLen = CoreFn.SLen((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._femail));
            XUseFile oIvCounty = new XUseFile("COUNTY", "COUNTY", false, false, 7);
            oIvCounty.SetOrder("CODE");
            nCntyLen = CoreFn.SLen(CoreFn.AllTrim((string)oIvCounty.FIELDGET(FieldSymbols._fcode)));
            nTotBar = (uint)RtFn.Send(oServer, "OrderKeyCount");
            oDCFxInFile.Buffer = RtFn.Str2(nTotBar, 7);
            oDCPrintBar.UnitSize = 1;
            oDCPrintBar.Range32 = new VO.Range(1, nTotBar);
            oDCPrintBar.Position = nSource;
            oDCPrintBar.Show();
            oDCFxInfo.Buffer = "Checking Master Table";
            // PCT is switched to CODE order for the precinct lookups below.
            oIvPctKsh.SetOrder("CODE");
            nDeleted = 0;
            nDuplicate = 0;
            nFixed = 0;
            // START OF MAIN LOOP
            RtFn.Send(oServer, "GoTop");
            // nOano holds the last live client number. Starting it at 9999999 lets the first
            // record through, and a live record with the same number as the one before it is
            // deleted as a duplicate.
            nOano = 9999999;
            while (!(bool)RtFn.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                RtFn.DoEvents(); // solves screen "freezing"
                if (lAbortWindow)
                {
                    return false;
                }
                lFixed = false;
                if (!(bool)RtFn.IVarGet(__Usual.ToObject(oServer), "Deleted"))
                {
                    // IS THIS A DUPLICATE ?
                    if (__Usual.__InexactEquals(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fano), nOano))
                    {
                        RtFn.Send(oServer, "Delete");
                        RtFn.Send(oServer, "XReplDT");
                        nDuplicate = nDuplicate + 1;
                    }
                    else
                    {
                        nOano = (uint)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fano);
                        cPrefix = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fkey);
                        // Blank records and client number 0 are deleted and stamped but still go
                        // through the remaining checks.
                        if ((bool)RtFn.Send(oServer, "IsBlankRecord") || nOano == 0)
                        {
                            RtFn.Send(oServer, "Delete");
                            RtFn.Send(oServer, "XReplDT");
                        }
                        if (RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fq)))
                        {
                            RtFn.Send(oServer, "XReplQ", true, false);
                            lFixed = true;
                        }
                        // Add the Date
                        dODate = (__Date)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fedate);
                        if (RtFn.Empty(dODate))
                        {
                            dODate = RtFn.Today();
                        }
                        cW = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcounty);
                        // An empty county is filled from AZipFind on the zip, but only when the
                        // record's state is the branch state.
                        if (RtFn.Empty(cW))
                        {
                            if (__Usual.__InexactEquals(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fstate), ZipCodes.Functions.GLOcBRNSTATE))
                            {
                                cZip = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fzip);
                                cW = (string)ZipCodes.Functions.AZipFind(ZipCodes.Functions.XFixZip(cZip, ZipCodes.Functions.GLOcBRNSTATE))[2];
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, cW);
                                lFixed = true;
                            }
                        }
                        else
                        {
                            // A county on a record whose state differs from the branch state is
                            // blanked, unless GLOnPROFILE is 2.
                            if (__Usual.__InexactNotEquals(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fstate), ZipCodes.Functions.GLOcBRNSTATE) &&
                                !(ZipCodes.Functions.GLOnPROFILE == 2))
                            {
                                cW = CoreFn.Space(3);
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, cW);
                                lFixed = true;
                            }
                            else if (!RtFn.Empty(cW))
                            {
                                if (CoreFn.SLen(CoreFn.AllTrim(cW)) < nCntyLen)
                                {
                                    // Example: with nCntyLen 3, county "6" becomes "006", and
                                    // precinct code "6-12" becomes "006-12". cW holds the padded
                                    // value, so the precinct code uses that value.
                                    cW = RtFn.PadL(CoreFn.AllTrim(cW), nCntyLen, "0");
                                    RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, cW);
                                    nAt = CoreFn.At2("-", (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpctcode));
                                    if (nAt != 0)
                                    {
                                        string cOldPct = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpctcode);
                                        if (__Usual.__InexactEquals(RtFn.Val(CoreFn.SubStr3(cOldPct, 1, nAt - 1)), RtFn.Val(cW)))
                                        {
                                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fpctcode,
                                                cW + CoreFn.SubStr2((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpctcode), nAt));
                                        }
                                    }
                                    lFixed = true;
                                }
                            }
                        }
                        // dEDate starts as an empty date, so the first activity date that
                        // EntUpDate finds replaces it.
                        dEDate = RtFn.CToD(CoreFn.Space(10));
                        // Only addresses containing a semicolon are rewritten: leading semicolons
                        // are dropped, the text is split at the first remaining one, and a second
                        // part equal to the first, ignoring case, is removed. For example,
                        // "a@x;A@X" becomes "a@x".
                        if (CoreFn.Instr(";", (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._femail)))
                        {
                            cEmail1 = CoreFn.AllTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._femail));
                            nAt = CoreFn.At(";", cEmail1);
                            while (nAt == 1)
                            {
                                cEmail1 = CoreFn.AllTrim(CoreFn.SubStr2(cEmail1, 2));
                                nAt = CoreFn.At(";", cEmail1);
                            }
                            if (nAt != 0)
                            {
                                cEmail2 = CoreFn.AllTrim(CoreFn.SubStr2(cEmail1, nAt + 1));
                                cEmail1 = CoreFn.AllTrim(CoreFn.SubStr3(cEmail1, 1, nAt - 1));
                                if (CoreFn.Upper(cEmail2) == CoreFn.Upper(cEmail1))
                                {
                                    cEmail2 = CoreFn.Space(0);
                                }
                            }
                            else
                            {
                                cEmail2 = CoreFn.Space(0);
                            }
                            if (!RtFn.Empty(cEmail2))
                            {
                                cEmail = cEmail1 + ";" + cEmail2;
                            }
                            else
                            {
                                cEmail = cEmail1;
                            }
                            // The stored value is padded to the field width, so the rebuilt
                            // address is padded the same way before the two are compared.
                            if (__Usual.__InexactNotEquals(RtFn.Send(oServer, "FIELDGET", FieldSymbols._femail), RtFn.PadR(cEmail, nEmailLen, " ")))
                            {
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._femail, cEmail);
                                lFixed = true;
                            }
                        }
                        // Instr checks whether the _fkey value occurs inside "15". Such records
                        // get their date of birth and lookup name fixed; for the others, lookup
                        // and company are filled from each other.
                        if (CoreFn.Instr(cPrefix, "15"))
                        {
                            cDob = CoreFn.RTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fdob));
                            // A seven-character _fdob gets a zero inserted before its last
                            // character, so "1234567" becomes "12345607".
                            if (CoreFn.SLen(cDob) == 7)
                            {
                                cDob = CoreFn.SubStr3(cDob, 1, 6) + "0" + CoreFn.SubStr3(cDob, 7, 1);
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fdob, cDob);
                            }
                            if (RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._flookup)))
                            {
                                // An empty lookup is built by XMakeName from the name parts, with
                                // the arguments 50 and 5.
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._flookup,
                                    ZipCodes.Functions.XMakeName(
                                        (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpref),
                                        (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._ffirst),
                                        (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fmiddle),
                                        (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._flast),
                                        (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fsuff),
                                        50,
                                        5));
                                lFixed = true;
                            }
                        }
                        else
                        {
                            if (RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._flookup)))
                            {
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._flookup,
                                    CoreFn.LTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcompany)));
                                lFixed = true;
                            }
                            if (RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcompany)))
                            {
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcompany,
                                    CoreFn.LTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._flookup)));
                                lFixed = true;
                            }
                        }

                        // EntUpDate is chained through the five OPN tables. Each call returns the
                        // client's record count in that table and writes back the earliest and
                        // latest _odate seen so far, so after the last call dODate and dEDate
                        // cover all five tables.
                        aArgs = new __Usual[] { nOano, dODate, dEDate, oIvWopnKsh, FieldSymbols._odate, cW };
                        nWorker = (int)EntUpDate(aArgs);
                        dODate = (__Date)aArgs[1];
                        dEDate = (__Date)aArgs[2];

                        aArgs = new __Usual[] { nOano, dODate, dEDate, oIvRopnKsh, FieldSymbols._odate };
                        nEntered = (int)EntUpDate(aArgs);
                        dODate = (__Date)aArgs[1];
                        dEDate = (__Date)aArgs[2];

                        aArgs = new __Usual[] { nOano, dODate, dEDate, oIvGopnKsh, FieldSymbols._odate };
                        nList = (int)EntUpDate(aArgs);
                        dODate = (__Date)aArgs[1];
                        dEDate = (__Date)aArgs[2];

                        aArgs = new __Usual[] { nOano, dODate, dEDate, oIvEopnKsh, FieldSymbols._odate };
                        nUpdated = (int)EntUpDate(aArgs);
                        dODate = (__Date)aArgs[1];
                        dEDate = (__Date)aArgs[2];

                        aArgs = new __Usual[] { nOano, dODate, dEDate, oIvVopnKsh, FieldSymbols._odate };
                        nContact = (int)EntUpDate(aArgs);
                        dODate = (__Date)aArgs[1];
                        dEDate = (__Date)aArgs[2];

                        // The note marker is "*" when NOTE has an "M" record for this client,
                        // found by "M" plus the seven-wide client number.
                        cNote = (bool)oIvNoteKsh.Seek("M" + RtFn.Str2(nOano, 7), false, false) ? "*" : CoreFn.Space(1);
                        // Each count is written only when it differs from the stored value, and
                        // these writes do not set lFixed.
                        if (__Usual.__InexactNotEquals(nEntered, RtFn.Send(oServer, "FIELDGET", FieldSymbols._frecpt)))
                        {
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._frecpt, nEntered);
                        }
                        if (__Usual.__InexactNotEquals(nUpdated, RtFn.Send(oServer, "FIELDGET", FieldSymbols._fdisb)))
                        {
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fdisb, nUpdated);
                        }
                        if (__Usual.__InexactNotEquals(nList, RtFn.Send(oServer, "FIELDGET", FieldSymbols._flist)))
                        {
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._flist, nList);
                        }
                        if (__Usual.__InexactNotEquals(nContact, RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcontact)))
                        {
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcontact, nContact);
                        }
                        if (__Usual.__InexactNotEquals(nWorker, RtFn.Send(oServer, "FIELDGET", FieldSymbols._fworker)))
                        {
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fworker, nWorker);
                        }
                        if (__Usual.__InexactNotEquals(cNote, RtFn.Send(oServer, "FIELDGET", FieldSymbols._fnote)))
                        {
                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fnote, cNote);
                        }
                        // The stored start date only moves earlier, or is set when empty; the
                        // update date only moves later.
                        if (!RtFn.Empty(dODate))
                        {
                            if (dODate < (__Date)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fedate) ||
                                RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fedate)))
                            {
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fedate, dODate);
                                lFixed = true;
                            }
                        }
                        if (!RtFn.Empty(dEDate))
                        {
                            if (dEDate > (__Date)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fupdate))
                            {
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fupdate, dEDate);
                                lFixed = true;
                            }
                        }
                        // FIX PREC_CODE to NEW STANDARD
                        if (RtFn.__StringEquals(cPrefix, "1"))
                        {
                            cPrec = CoreFn.AllTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fward));
                            if (CoreFn.SLen(cPrec) == 1)
                            {
                                cPrec = "0" + cPrec;
                                lFixed = true;
                                RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fward, cPrec);
                            }
                            // FIX EXISTING PREC_CODE
                            if (!RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpctcode)))
                            {
                                cPctCode = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpctcode);
                                // For county "406", a precinct code shorter than four characters
                                // is zero-padded to four, then space-padded to ten: "12" becomes
                                // "0012" followed by six spaces.
                                if (RtFn.__StringEquals(cW, "406") && CoreFn.SLen(CoreFn.AllTrim(cPctCode)) < 4)
                                {
                                    cPctCode = RtFn.PadR(RtFn.PadL(CoreFn.AllTrim(cPctCode), 4, "0"), 10, " ");
                                    RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fpctcode, cPctCode);
                                    lFixed = true;
                                }

                                nAt = CoreFn.At("-", cPctCode);
                                // With no county, the part before a dash at position nCntyLen + 1
                                // or earlier is taken as the county: "6-12" with nCntyLen 3 gives
                                // "006". If COUNTY has that code, the county and the code "006-12"
                                // are written; otherwise cW is reset to three spaces.
                                if (RtFn.Empty(cW))
                                {
                                    if (nAt > 0 && nAt <= nCntyLen + 1)
                                    {
                                        cW = RtFn.PadL(CoreFn.AllTrim(CoreFn.SubStr3(cPctCode, 1, nAt - 1)), nCntyLen, "0");
                                        if ((bool)oIvCounty.Seek(cW, false, false))
                                        {
                                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, cW);
                                            cPctCode = RtFn.PadR(cW + CoreFn.SubStr2(cPctCode, nAt), 10, " ");
                                            RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fpctcode, cPctCode);
                                            lFixed = true;
                                        }
                                        else
                                        {
                                            cW = CoreFn.Space(3);
                                        }
                                    }
                                }
                                else
                                {
                                    // When the branch state is "VA", a code whose prefix has the
                                    // same numeric value as the county is rebuilt with the padded
                                    // county. This applies when the dash comes before nCntyLen +
                                    // 1, or when the two characters starting at nCntyLen are a
                                    // space and a dash.
                                    if (RtFn.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "VA") && nAt > 0 &&
                                        (nAt < nCntyLen + 1 || RtFn.__StringEquals(CoreFn.SubStr3(cPctCode, nCntyLen, 2), " -")) &&
                                        __Usual.__InexactEquals(RtFn.Val(CoreFn.SubStr3(cPctCode, 1, nAt - 1)), RtFn.Val(cW)))
                                    {
                                        cPctCode = RtFn.PadR(cW + CoreFn.SubStr2(cPctCode, nAt), 10, " ");
                                        RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fpctcode, cPctCode);
                                        lFixed = true;
                                    }
                                }
                                cMuntwp = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fmuntwp);
                                cPrec = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fward);
                                cPhone = (string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpct);
                                // A matching PCT record gets its empty township, ward and precinct
                                // fields filled from this record, and its county when empty. The
                                // master record then takes the PCT values whenever the four
                                // combined values differ.
                                if ((bool)oIvPctKsh.Seek(cPctCode, false, false))
                                {
                                    cPctCounty = (string)oIvPctKsh.FIELDGET(FieldSymbols._fcounty);
                                    cPctMuntwp = (string)oIvPctKsh.FIELDGET(FieldSymbols._fmuntwp);
                                    cPctWard = (string)oIvPctKsh.FIELDGET(FieldSymbols._fward);
                                    cPctPhone = (string)oIvPctKsh.FIELDGET(FieldSymbols._fpct);
                                    if (RtFn.Empty(cPctMuntwp) && !RtFn.Empty(cMuntwp))
                                    {
                                        cPctMuntwp = cMuntwp;
                                        oIvPctKsh.RecLock();
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fmuntwp, cMuntwp);
                                        oIvPctKsh.RecUnLockCommit();
                                    }
                                    if (RtFn.Empty(cPctWard) && !RtFn.Empty(cPrec))
                                    {
                                        cPctWard = cPrec;
                                        oIvPctKsh.RecLock();
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fward, cPrec);
                                        oIvPctKsh.RecUnLockCommit();
                                    }
                                    if (RtFn.Empty(cPctPhone) && !RtFn.Empty(cPhone))
                                    {
                                        cPctPhone = cPhone;
                                        oIvPctKsh.RecLock();
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fpct, cPhone);
                                        oIvPctKsh.RecUnLockCommit();
                                    }
                                    if (RtFn.Empty(oIvPctKsh.FIELDGET(FieldSymbols._fcounty)))
                                    {
                                        cPctCounty = cW;
                                        oIvPctKsh.RecLock();
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fcounty, cPctCounty);
                                        oIvPctKsh.RecUnLockCommit();
                                    }
                                    if (cPctCounty + cPctMuntwp + cPctWard + cPctPhone != cW + cMuntwp + cPrec + cPhone)
                                    {
                                        RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fcounty, cPctCounty);
                                        RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fmuntwp, cPctMuntwp);
                                        RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fward, cPctWard);
                                        RtFn.Send(oServer, "FIELDPUT", FieldSymbols._fpct, cPctPhone);
                                        lFixed = true;
                                    }
                                }
                                else
                                {
                                    // When no PCT record has this code, one is appended if the
                                    // record has any township, ward or precinct value, and the
                                    // county name is added when COUNTY has the county.
                                    if (!RtFn.Empty(cMuntwp + cPrec + cPhone))
                                    {
                                        oIvPctKsh.LockAppend();
                                        oIvPctKsh.FIELDPUT(FieldSymbols._prec_code, cPctCode);
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fcounty, cW);
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fmuntwp, cMuntwp);
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fward, cPrec);
                                        oIvPctKsh.FIELDPUT(FieldSymbols._fpct, cPhone);
                                        if ((bool)oIvCounty.Seek(cW, false, false))
                                        {
                                            cCntyName = (string)oIvCounty.FIELDGET(FieldSymbols._fdesc);
                                            oIvPctKsh.FIELDPUT(FieldSymbols._fcntyname, cCntyName);
                                        }
                                        oIvPctKsh.XReplQ(true);
                                        oIvPctKsh.XReplDT();
                                        oIvPctKsh.RecUnLockCommit();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    nDeleted = nDeleted + 1;
                }
                // Only lFixed changes are counted and stamped here; the duplicate and blank
                // deletions above are stamped where they happen.
                if (lFixed)
                {
                    nFixed = nFixed + 1;
                    oDCFxFixed.Buffer = RtFn.Str2((__Float)nFixed, 7);
                    RtFn.Send(oServer, "XReplDT");
                }

                oDCFxChecked.Buffer = RtFn.Str2(++nSource, 7);
                oDCPrintBar.Advance(1);
                RtFn.Send(oServer, "Skip", 1);
            }
            // END OF MAIN LOOP
            oIvCounty.Close();
            oDCPrintBar.Hide();
            // Returns true after a full walk; the only false result comes from an abort.
            return true;
        }
        finally
        {
            if (nArgs >= 2)
            {
                x[1] = nDeleted;
                if (nArgs >= 3)
                {
                    x[2] = nDuplicate;
                    if (nArgs >= 4)
                    {
                        x[3] = nFixed;
                    }
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "nClient", "dEntDate", "dUpdate", "oIvServer" })]
    public virtual __Usual EntUpDate(params __Usual[] x)
    {
        int nArgs = x == null ? 0 : x.Length;
        __Usual nClient = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual dEntDate = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual dUpdate = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual oIvServer = nArgs >= 4 ? x[3] : __Usual._NIL;
        try
        {
            int nAnswer = 0;
            // Looks the client up in the given OPN table by the seven-wide right-aligned number,
            // which suits the FILE order set in DoDataFileFix.
            string cKey = RtFn.Str2((__Float)nClient, 7);
            if ((bool)RtFn.Send(oIvServer, "Seek", cKey, false, false))
            {
                // Walks the run of records with this client number; when there is no match, both
                // dates stay as passed and the result is 0.
                while (__Usual.__InexactEquals(RtFn.Send(oIvServer, "FIELDGET", FieldSymbols._oano), nClient) &&
                       !(bool)RtFn.IVarGet(__Usual.ToObject(oIvServer), "Eof"))
                {
                    // The earliest date is taken from every record of the account.
                    if (nAnswer >= 0)
                    {
                        if (RtFn.Send(oIvServer, "FIELDGET", FieldSymbols._odate) < dEntDate)
                        {
                            dEntDate = RtFn.Send(oIvServer, "FIELDGET", FieldSymbols._odate);
                        }
                    }
                    // The latest _odate is kept in dUpdate; with an empty starting date, the first
                    // record's date replaces it.
                    if (RtFn.Send(oIvServer, "FIELDGET", FieldSymbols._odate) > dUpdate)
                    {
                        dUpdate = RtFn.Send(oIvServer, "FIELDGET", FieldSymbols._odate);
                    }
                    nAnswer++;
                    RtFn.Send(oIvServer, "Skip", 1);
                }
            }
            // Returns the number of records walked for the client; the dates go back to the caller
            // through slots 1 and 2.
            return nAnswer;
        }
        finally
        {
            if (nArgs >= 2)
            {
                x[1] = dEntDate;
                if (nArgs >= 3)
                {
                    x[2] = dUpdate;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "oServer" })]
    public virtual __Usual FixEmails(params __Usual[] x)
    {
        __Usual oServer = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        string cEmail = "";
        string cEmail2 = "";
        string cEmail1 = "";
        string cEmail3 = "";
        bool lDeleted = false;
        // Does anything only when both the support record and the current master record have an
        // e-mail; otherwise it returns false with no changes.
        if (!RtFn.Empty(RtFn.Send(oServer, "FIELDGET", FieldSymbols._femail)) &&
            !RtFn.Empty(oIvMaster.FIELDGET(FieldSymbols._femail)))
        {
            cEmail2 = cEmail3 = CoreFn.Space(0);
            uint nAt;
            bool lMasterFixed = false;
            bool lFixed = false;

            // e-mails of the master record
            cEmail = CoreFn.AllTrim((string)oIvMaster.FIELDGET(FieldSymbols._femail));
            nAt = CoreFn.At(";", cEmail);
            while (nAt == 1)
            {
                cEmail = CoreFn.AllTrim(CoreFn.SubStr2(cEmail, 2));
                nAt = CoreFn.At(";", cEmail);
            }
            if (nAt != 0)
            {
                cEmail2 = CoreFn.AllTrim(CoreFn.SubStr2(cEmail, nAt + 1));
                cEmail = CoreFn.AllTrim(CoreFn.SubStr3(cEmail, 1, nAt - 1));
            }

            // e-mails of the support record
            cEmail1 = CoreFn.AllTrim((string)RtFn.Send(oServer, "FIELDGET", FieldSymbols._femail));
            nAt = CoreFn.At(";", cEmail1);
            while (nAt == 1)
            {
                cEmail1 = CoreFn.AllTrim(CoreFn.SubStr2(cEmail1, 2));
                nAt = CoreFn.At(";", cEmail1);
            }
            if (nAt != 0)
            {
                cEmail3 = CoreFn.AllTrim(CoreFn.SubStr2(cEmail1, nAt + 1));
                cEmail1 = CoreFn.AllTrim(CoreFn.SubStr3(cEmail1, 1, nAt - 1));
            }

            // A second master address equal to the first, ignoring case, is dropped, and the
            // master is rewritten with the first address only.
            if (!RtFn.Empty(cEmail2) && CoreFn.Upper(cEmail2) == CoreFn.Upper(cEmail))
            {
                cEmail2 = CoreFn.Space(0);
                lMasterFixed = true;
            }
            // Support addresses that repeat a master address are blanked, as is a second support
            // address that repeats the first. Example: master "a@x;A@X" and support "a@x;b@y"
            // leave the master as "a@x" and the support as "b@y".
            if (!RtFn.Empty(cEmail1))
            {
                if (CoreFn.Upper(cEmail1) == CoreFn.Upper(cEmail) ||
                    (!RtFn.Empty(cEmail2) && CoreFn.Upper(cEmail1) == CoreFn.Upper(cEmail2)))
                {
                    cEmail1 = CoreFn.Space(0);
                    lFixed = true;
                }
            }
            if (!RtFn.Empty(cEmail3))
            {
                if (CoreFn.Upper(cEmail3) == CoreFn.Upper(cEmail1) ||
                    CoreFn.Upper(cEmail3) == CoreFn.Upper(cEmail) ||
                    (!RtFn.Empty(cEmail2) && CoreFn.Upper(cEmail3) == CoreFn.Upper(cEmail2)))
                {
                    cEmail3 = CoreFn.Space(0);
                    lFixed = true;
                }
            }
            if (lMasterFixed)
            {
                oIvMaster.FIELDPUT(FieldSymbols._femail, cEmail);
                oIvMaster.XReplDT();
            }
            if (lFixed)
            {
                // The remaining support addresses are joined back with a semicolon, or the field
                // is emptied.
                if (RtFn.Empty(cEmail3) && !RtFn.Empty(cEmail1))
                {
                    RtFn.Send(oServer, "FIELDPUT", FieldSymbols._femail, cEmail1);
                }
                else if (RtFn.Empty(cEmail1) && !RtFn.Empty(cEmail3))
                {
                    RtFn.Send(oServer, "FIELDPUT", FieldSymbols._femail, cEmail3);
                }
                else if (!RtFn.Empty(cEmail1) && !RtFn.Empty(cEmail3))
                {
                    RtFn.Send(oServer, "FIELDPUT", FieldSymbols._femail, cEmail1 + ";" + cEmail3);
                }
                else
                {
                    RtFn.Send(oServer, "FIELDPUT", FieldSymbols._femail, CoreFn.Space(0));
                }

                // Remove the support record when nothing is left in it
                __Usual uContent =
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fpref) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._flast) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._ffirst) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fmiddle) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fsuff) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fgreeting) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._ftitle) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._faddr1) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._faddr2) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcity) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fstate) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fzip) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._ft1) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._ft2) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._ft3) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._fcell) +
                    RtFn.Send(oServer, "FIELDGET", FieldSymbols._ffax) +
                    cEmail1 +
                    cEmail3;
                if (RtFn.Empty(uContent))
                {
                    RtFn.Send(oServer, "DELETE");
                    lDeleted = true;
                }
                RtFn.Send(oServer, "XReplDT");
            }
        }
        return lDeleted;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        // Close the files in the reverse order as they were opened
        if (oIvComKsh != null)
        {
            oIvComKsh.Close();
        }
        if (oIvCpgKsh != null)
        {
            oIvCpgKsh.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvWopnKsh != null)
        {
            oIvWopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }
        if (oIvNoteKsh != null)
        {
            oIvNoteKsh.Close();
        }
        if (oIvPctKsh != null)
        {
            oIvPctKsh.Close();
        }
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        return __Usual._NIL;
    }
}
