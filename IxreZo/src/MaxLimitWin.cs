/*
 * Runs a dialog that collects options for one of two reports and passes them to a print object.
 * PostInit stores the report mode from its extra argument in cTip and creates the max-amount
 * lookup. XPreShow then fills in defaults, loads the current branch's expense codes into a grid,
 * and hides the aggregate controls unless the mode is "M". ButtonClick keeps dependent fields
 * enabled in step with their check boxes. PrintDisplay validates the form, locks it, reopens
 * MASTER, ROPN and EOPN, and drives the chosen print window through InitValues, InitFiles,
 * StartPrinting and Destroy. XWindowAxit closes whichever files were opened and destroys the
 * lookup.
 */
using VO;
using static ZipCodes.Functions;
using static XSharp.Core.Functions;

public partial class MaxLimitWin : XDataWindow
{
    #region Dialog Data
    protected XDateSLE
        oDCDate1SLE,
        oDCDate2SLE;
    protected GroupBox
        oDCRptDateGB;
    protected XPGYRSLE
        PgyrSle;
    protected XDescControl
        PgyrDescSle;
    protected GroupBox
        oDCElectionGB;
    protected CheckBox
        oDCIndividualCBX;
    protected XNumberSLE
        oDCIndMaxSLE;
    protected CheckBox
        PacCheck;
    protected XNumberSLE
        oDCPACMaxSLE;
    protected GroupBox
        oDCLimitGB;
    protected XNumberSLE
        oDCIndAggrSLE;
    protected XNumberSLE
        oDCPACAggrSLE;
    protected solreTor.bBrowser.bBrowser
        oDCbReimbExp;
    protected CheckBox
        oDCHouseholdCBX,
        ExcelCheck;
    protected XTextSLE
        oDCFileNameSLE;
    protected PushButton
        oCCPBSelect;
    protected XPushButton
        oCCPBDisplay,
        oCCPBCancelAbort;
    protected XFixedText
        ToLabel,
        HelpLabel;
    protected XProgressBar
        oDCPrintBar;
    protected XFixedText
        oDCFxChecked,
        oDCCheckedFx,
        oDCFxCounted,
        oDCCountedFx;
    protected FixedText OrLabel;
    protected GroupBox oDCAggregateGB,oDCReimbGB;

    protected FixedText IndLabel, PacLabel;
    #endregion

    /// <summary>
    /// Table handles: XPreShow opens COM and each PrintDisplay run opens MASTER, ROPN and EOPN.
    /// PrintDisplay closes its three before reopening them, so repeated runs do not stack open
    /// handles, and XWindowAxit closes each one that is non-null.
    /// </summary>
    private XUseFile oIvRopnKsh, oIvEopnKsh, oIvMaster, oIvPacCmp, oIvVendor, oIvComKsh;
    /// <summary>
    /// Created in PostInit with the argument "1". It supplies the individual ("I") and PAC ("P")
    /// maximums and chooses between period and date-range defaults through Period. It is also
    /// handed to the print window, and XWindowAxit destroys it.
    /// </summary>
    private XMaxAmounts oMaxAmounts;
    /// <summary>
    /// Report mode from PostInit's extra argument. "M" sets the Max-Out caption, the MaxLimit.CSV
    /// default name and the aggregate fields. "O" prints with MaxLimitPrint as report 216, and any
    /// other value prints with MaxOutPrint as report 217.
    /// </summary>
    private string cTip;
    #region Property Access

    /// <summary>
    /// These getters return the control objects themselves wrapped as usuals, not the values
    /// entered in them. Callers read Buffer or Checked on the returned control to get the value.
    /// </summary>
    public virtual XSharp.__Usual HouseholdCBX
    {
        get
        {
            return (oDCHouseholdCBX);
        }
    }

    public virtual XSharp.__Usual IndAggrSLE
    {
        get
        {
            return (oDCIndAggrSLE);
        }
    }

    public virtual XSharp.__Usual IndividualCBX
    {
        get
        {
            return (oDCIndividualCBX);
        }
    }

    public virtual XSharp.__Usual IndMaxSLE
    {
        get
        {
            return (oDCIndMaxSLE);
        }
    }

    public virtual XSharp.__Usual PACAggrSLE
    {
        get
        {
            return (oDCPACAggrSLE);
        }
    }

    public virtual XSharp.__Usual PACCBX
    {
        get
        {
            return (PacCheck);
        }
    }

    public virtual XSharp.__Usual PACMaxSLE
    {
        get
        {
            return (oDCPACMaxSLE);
        }
    }

    public virtual XSharp.__Usual ReimbGrid
    {
        get
        {
            return (oDCbReimbExp);
        }
    }
    #endregion

    [XSharp.Internal.ClipperCallingConvention(new string[] { "aReimbArr" })]
    public virtual XSharp.__Usual BuildGrid(params XSharp.__Usual[] x)
    {
        // XPreShow passes rows of three elements (code, description, changed flag), which line up
        // with the three entries built into aStructure below.
        var aReimbArr = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        this.aDataArray = (XSharp.__Array)aReimbArr;
        // Each structure entry lists name, type, length, decimals and caption. The order of the
        // AAdd calls fixes the column order, so it has to match the element order inside each data
        // row.
        this.aStructure = new XSharp.__Array(new XSharp.__Usual[]{});
        // Reimb Expenses
        ((Control)(this.oDCbReimbExp)).OwnerAlignment =(XSharp.__Usual)(3456);
        XSharp.RT.Functions.AAdd(this.aStructure, new XSharp.__Array(new XSharp.__Usual[]{
			((XSharp.__Usual)"BCODE"),
			((XSharp.__Usual)"C"),
			((XSharp.__Usual)10),
			((XSharp.__Usual)0),
			((XSharp.__Usual)"Exp Code")}));
        XSharp.RT.Functions.AAdd(this.aStructure, new XSharp.__Array(new XSharp.__Usual[]{
			((XSharp.__Usual)"BNAME"),
			((XSharp.__Usual)"C"),
			((XSharp.__Usual)60),
			((XSharp.__Usual)0),
			((XSharp.__Usual)"Description")}));
        XSharp.RT.Functions.AAdd(this.aStructure, new XSharp.__Array(new XSharp.__Usual[]{
			((XSharp.__Usual)"BCHANGED"),
			((XSharp.__Usual)"C"),
			((XSharp.__Usual)1),
			((XSharp.__Usual)0),
			((XSharp.__Usual)"Changed")}));
        // The grid is backed by aStructure and aDataArray through an array server instead of a
        // database table.
        var oArraySource = new solreTor.bServer.bArrayServer(new XSharp.__Usual[]{
			((XSharp.__Usual)this.aStructure),
			((XSharp.__Usual)this.aDataArray)});
        ZipCodes.Functions.XInitBrowser(this.oDCbReimbExp, oArraySource, ((XSharp.__Usual)("MENU")), ((XSharp.__Usual)(10)), ((XSharp.__Usual)(false)));
        // BCHANGED stays in the structure so every row keeps its flag element, but its column is
        // removed from view. Only code and description remain visible and are then sized to fit.
        this.oDCbReimbExp.RemoveColumn((XSharp.__Usual)"BCHANGED",false);
        ZipCodes.Functions.XMaxFitLen(this.oDCbReimbExp, "BCODE/BNAME");
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] x)
    {
        var oControlEvent = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        var oControl = (Control)XSharp.__Usual.ToObject(oControlEvent != XSharp.__Usual._NIL ? XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control") : default(XSharp.__Usual));
        // The base handler always runs first. When SkipEdit is set the click stops here, so none
        // of the dependent fields change.
        base.ButtonClick(oControlEvent);
        if (SkipEdit)
        {
            return XSharp.__Usual._NIL;
        }
        else
        {
            // Dispatch is by the clicked control's name symbol. A click on any control other than
            // the three check boxes falls through every test and does nothing here beyond the base
            // handler.
            if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._excelcbx)
            {
                if (XSharp.__Usual.__InexactEquals(this.ExcelCheck.Checked,(XSharp.__Usual)(true)))
                {
                    // TURN FILE NAME ON IF CHECKED
                    if (XSharp.RT.Functions.Empty(this.oDCFileNameSLE.CurrentText))
                    {
                        // A default name is written only when the field is empty, so a chosen path
                        // survives unchecking and rechecking the box. In mode "M" the default is
                        // GLOcTEMPPATH plus MaxLimit.CSV; in any other mode it is GLOcTEMPPATH
                        // plus OverLimit.CSV.
                        this.oDCFileNameSLE.Buffer = GLOcTEMPPATH + (XSharp.RT.Functions.__StringEquals(this.cTip, "M") ? "MaxLimit.CSV" : "OverLimit.CSV");
                    }
                    this.oDCFileNameSLE.Enable();
                    this.oCCPBSelect.Enable();
                }
                else
                {
                    // TURN FILE NAME OFF IF UNCHECKED
                    this.oDCFileNameSLE.Disable();
                    this.oCCPBSelect.Disable();
                }
            }
            else
            {
                if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._individualcbx)
                {
                    // Checking the box reloads the individual maximum through GetMax for today's
                    // date, replacing any edited value. Unchecking writes 0 and disables the
                    // field. The aggregate field and its label are toggled only in mode "M",
                    // because XPreShow hides them in every other mode.
                    if (XSharp.__Usual.__InexactEquals(this.oDCIndividualCBX.Checked,(XSharp.__Usual)(true)))
                    {
                        // TURN INDIVIDUAL MAX ON IF CHECKED
                        this.oDCIndMaxSLE.Enable();
                        // LOAD THE INDIVIDUAL MAX FOR THE REPORT DATE
                        this.oDCIndMaxSLE.Buffer = this.oMaxAmounts.GetMax(((XSharp.__Usual)("I")), ZipCodes.Functions.XDateToday());
                        if (XSharp.RT.Functions.__StringEquals(this.cTip, "M"))
                        {

                            this.IndLabel.Enable();
                            // TURN INDIVIDUAL AGGR ON IF CHECKED
                            this.oDCIndAggrSLE.Enable();
                        }
                    }
                    else
                    {
                        // TURN INDIVIDUAL MAX OFF IF UNCHECKED
                        this.oDCIndMaxSLE.Buffer = (XSharp.__Usual)(0);
                        this.oDCIndMaxSLE.Disable();
                        if (XSharp.RT.Functions.__StringEquals(this.cTip, "M"))
                        {
                            this.IndLabel.Disable();
                            this.oDCIndAggrSLE.Disable();
                        }
                    }
                }
                else
                {
                    if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._paccbx)
                    {
                        // Same pattern as the individual box, using kind "P" for the PAC maximum
                        // and the PAC label and aggregate field.
                        if (XSharp.__Usual.__InexactEquals(this.PacCheck.Checked,(XSharp.__Usual)(true)))
                        {
                            // TURN PAC MAX ON IF CHECKED
                            this.oDCPACMaxSLE.Enable();
                            this.oDCPACMaxSLE.Buffer = this.oMaxAmounts.GetMax(((XSharp.__Usual)("P")), ZipCodes.Functions.XDateToday());
                            if (XSharp.RT.Functions.__StringEquals(this.cTip, "M"))
                            {
                                this.PacLabel.Enable();
                                // TURN PAC AGGR ON IF CHECKED
                                this.oDCPACAggrSLE.Enable();
                            }
                        }
                        else
                        {
                            // TURN PAC MAX OFF IF UNCHECKED
                            this.oDCPACMaxSLE.Buffer = (XSharp.__Usual)(0);
                            this.oDCPACMaxSLE.Disable();
                            if (XSharp.RT.Functions.__StringEquals(this.cTip, "M"))
                            {
                                this.PacLabel.Disable();
                                this.oDCPACAggrSLE.Disable();
                            }
                        }
                    }
                }
            }
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] x)
    {
        var nParAct = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        // With 0, the dates, period, Excel box, file name, maximum boxes and fields, grid and
        // Select button are disabled, and the counters and progress bar are shown for a print run.
        // Any other value re-enables those inputs and hides the progress controls. The file name,
        // Select button and the two maximum fields come back only when their check box is checked.
        if (XSharp.__Usual.__InexactEquals(nParAct,(XSharp.__Usual)(0)))
        {
            this.oDCDate1SLE.Disable();
            this.oDCDate2SLE.Disable();
            this.oDCRptDateGB.Disable();
            this.ExcelCheck.Disable();
            this.oDCFileNameSLE.Disable();
            this.oDCIndividualCBX.Disable();
            this.oDCIndMaxSLE.Disable();
            this.PacCheck.Disable();
            this.oDCPACMaxSLE.Disable();
            this.oDCLimitGB.Disable();
            this.oCCPBSelect.Disable();
            this.PgyrSle.Disable();
            this.oDCElectionGB.Disable();
            this.oDCbReimbExp.Disable();
            this.oDCReimbGB.Disable();
            this.oDCCheckedFx.Show();
            this.oDCCountedFx.Show();
            this.oDCFxChecked.Show();
            this.oDCFxCounted.Show();
            this.oDCPrintBar.Show();
        }
        else
        {
            this.oDCDate1SLE.Enable();
            this.oDCDate2SLE.Enable();
            this.oDCRptDateGB.Enable();
            this.oDCElectionGB.Enable();
            this.ExcelCheck.Enable();
            if (XSharp.__Usual.__InexactEquals(this.ExcelCheck.Checked,(XSharp.__Usual)(true)))
            {
                this.oDCFileNameSLE.Enable();
                this.oCCPBSelect.Enable();
            }
            this.oDCIndividualCBX.Enable();
            if (XSharp.__Usual.__InexactEquals(this.oDCIndividualCBX.Checked,(XSharp.__Usual)(true)))
            {
                this.oDCIndMaxSLE.Enable();
            }
            this.PacCheck.Enable();
            if (XSharp.__Usual.__InexactEquals(this.PacCheck.Checked,(XSharp.__Usual)(true)))
            {
                this.oDCPACMaxSLE.Enable();
            }
            this.oDCLimitGB.Enable();
            this.PgyrSle.Enable();
            this.oDCElectionGB.Enable();
            this.oDCbReimbExp.Enable();
            this.oDCReimbGB.Enable();
            this.oDCCheckedFx.Hide();
            this.oDCCountedFx.Hide();
            this.oDCFxChecked.Hide();
            this.oDCFxCounted.Hide();
            this.oDCPrintBar.Hide();
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual PBSelect(params XSharp.__Usual[] x)
    {
        // The dialog opens on the current file name only when that file already exists. Otherwise
        // it opens in GLOcTEMPPATH with a *.CSV pattern.
        var oSaveAsDialog = new VO.SaveAsDialog(new[] { (XSharp.__Usual)this,
			XSharp.Core.Functions.File((string)this.oDCFileNameSLE.CurrentText) ? this.oDCFileNameSLE.CurrentText: (XSharp.__Usual)(ZipCodes.Functions.GLOcTEMPPATH + "*.CSV") });
        oSaveAsDialog.Show();
        // An empty FileName after Show leaves the field unchanged. The dialog is destroyed in both
        // cases.
        if (!XSharp.RT.Functions.Empty(oSaveAsDialog.FileName))
        {
            this.oDCFileNameSLE.Buffer = oSaveAsDialog.FileName;
        }
        oSaveAsDialog.Destroy();
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        var oWindow = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        var iCtlID = x != null && x.Length >= 2 ? x[1] : XSharp.__Usual._NIL;
        var uExtra = x != null && x.Length >= 3 ? x[2] : XSharp.__Usual._NIL;
        // Links the period field to its description control and points each listed input at
        // HelpLabel through ParentFx. HelpLabel is also passed to the print window and receives
        // the FINISHED PRINTING message.
        this.PgyrSle.DescControl = this.PgyrDescSle;
        this.PgyrSle.ParentFx = this.HelpLabel;
        this.PgyrDescSle.ParentFx = this.HelpLabel;
        this.oDCDate1SLE.ParentFx = this.HelpLabel;
        this.oDCDate2SLE.ParentFx = this.HelpLabel;
        this.oDCFileNameSLE.ParentFx = this.HelpLabel;
        this.oDCIndAggrSLE.ParentFx = this.HelpLabel;
        this.oDCPACAggrSLE.ParentFx = this.HelpLabel;
        // XPreShow calls GetMax and reads Period on this object without a null check, so it has to
        // exist before XPreShow runs.
        this.oMaxAmounts = new XMaxAmounts(((XSharp.__Usual)( "1")));
        // uExtra becomes the report mode. Only "M" changes the caption; other modes keep the
        // existing caption.
        this.cTip = (string)uExtra;
        if (XSharp.RT.Functions.__StringEquals(this.cTip, "M"))
        {
            // MAX LIMIT WINDOW
            this.Caption = (XSharp.__Usual)("Max-Out Report");
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual PrintDisplay(params XSharp.__Usual[] x)
    {
        // Invalid fields, or a run already in progress (lStartPrn), return false without opening
        // any files. Otherwise the method returns true, even when the print object turns out not
        // to be valid.
        if (!this.XValidFields())
        {
            return false;
        }
        else
        {
            if (lStartPrn)
            {
                return false;
            }
            else
            {
                // lStartPrn is set before any work, so a second request during the run is rejected
                // above. It is cleared only after the print window is done, and then the controls
                // are unlocked with 1.
                lStartPrn = true;
                this.EnableDisableControls(0);
                // Handles left from an earlier run are closed first. MASTER, ROPN and EOPN are
                // then reopened with the same arguments each time and handed to the print window
                // through InitFiles.
                this.oIvMaster?.Close();
                this.oIvRopnKsh?.Close();
                this.oIvEopnKsh?.Close();
                this.oIvMaster = new XUseFile(new[]{ (XSharp.__Usual)( "MASTER"),
				((XSharp.__Usual)("MASTER")),
				((XSharp.__Usual)(true)),
				((XSharp.__Usual)(false)),
				((XSharp.__Usual)(7)) });
                this.oIvRopnKsh = new XUseFile(new[]{ (XSharp.__Usual)( "ROPN"),
				((XSharp.__Usual)("ROPN")),
				((XSharp.__Usual)(true)),
				((XSharp.__Usual)(false)),
				((XSharp.__Usual)(7)) });
                this.oIvEopnKsh = new XUseFile(new[]{ (XSharp.__Usual)( "EOPN"),
				((XSharp.__Usual)("EOPN")),
				((XSharp.__Usual)(true)),
				((XSharp.__Usual)(false)),
				((XSharp.__Usual)(7)) });
                // Mode "O" prints through MaxLimitPrint as report 216, and every other mode, "M"
                // included, uses MaxOutPrint as report 217. nReportNo is set first because it is
                // one of the constructor arguments.
                if (XSharp.RT.Functions.__StringEquals(this.cTip, "O"))
                {
                    nReportNo = 216;
                    this.oPrintWindow = new MaxLimitPrint(new[] { (XSharp.__Usual)this,
					this.Caption,
					((XSharp.__Usual)(this.sOutDevice)),
					((XSharp.__Usual)(this.nReportNo)) });
                }
                else
                {
                    nReportNo = 217;
                    this.oPrintWindow = new MaxOutPrint(new[] { (XSharp.__Usual)this,
					this.Caption,
					((XSharp.__Usual)(this.sOutDevice)),
					((XSharp.__Usual)(this.nReportNo)) });
                }
                // The print window is driven by late-bound sends in a fixed order: values, then
                // files, then StartPrinting(true), then Destroy. It receives the lookup, both
                // dates, the period text, the output file name, and the counter, progress and help
                // controls.
                if (XSharp.__Usual.ToLogic(XSharp.RT.Functions.__InternalSend(XSharp.__Usual.FromObject(this.oPrintWindow), "IsValid")))
                {

                    XSharp.RT.Functions.__InternalSend(XSharp.__Usual.FromObject(this.oPrintWindow), "InitValues", new[]{ XSharp.__Usual.FromObject(this.oMaxAmounts),
					this.oDCDate1SLE.Buffer,
					this.oDCDate2SLE.Buffer,
					((XSharp.__Usual)(this.PgyrSle.CurrentText)),
					((XSharp.__Usual)(this.oDCFileNameSLE.CurrentText)),
					((XSharp.__Usual)(this.oDCFxChecked)),
					((XSharp.__Usual)(this.oDCFxCounted)),
					((XSharp.__Usual)(this.oDCPrintBar)),
					((XSharp.__Usual)(this.HelpLabel)) });

                    XSharp.RT.Functions.__InternalSend(XSharp.__Usual.FromObject(this.oPrintWindow), "InitFiles", new[]{ (XSharp.__Usual)(this.oIvRopnKsh),
					((XSharp.__Usual)(this.oIvEopnKsh)),
					((XSharp.__Usual)(this.oIvMaster)) });
                    XSharp.RT.Functions.__InternalSend(XSharp.__Usual.FromObject(this.oPrintWindow), "StartPrinting", (XSharp.__Usual)(true));
                    XSharp.RT.Functions.__InternalSend(XSharp.__Usual.FromObject(this.oPrintWindow), "Destroy");
                }
                else
                {
                    // An invalid print object only produces a notice titled with the caption. The
                    // flag reset and unlocking below still run.
                    ZipCodes.Functions.XNotValidPrinterObject((string)(this.Caption));
                }
                this.lStartPrn = false;
                this.HelpLabel.Buffer = (XSharp.__Usual)("FINISHED PRINTING");
                this.EnableDisableControls(1);
            }
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual XPreShow(params XSharp.__Usual[] x)
    {
        XSharp.__Array aArray;
        uint iInner;
        var cOldOrder = "";
        var cTipCode = "";
        // DISABLE/HIDE INITIAL CONTROLS
        this.EnableDisableControls((XSharp.__Usual)(1));
        this.oDCFileNameSLE.Disable();
        this.oCCPBSelect.Disable();
        // INIT INDIVIDUAL/PAC AMOUNTS
        this.oDCIndMaxSLE.Buffer = this.oMaxAmounts.GetMax(((XSharp.__Usual)("I")), ZipCodes.Functions.XDateToday());
        this.oDCPACMaxSLE.Buffer = this.oMaxAmounts.GetMax(((XSharp.__Usual)("P")), ZipCodes.Functions.XDateToday());
        // ENABLE OTHER CONTROLS NOW DISABLED IN DC EDITOR
        this.oDCIndMaxSLE.Enable();
        this.oDCPACMaxSLE.Enable();
        // SET DEFAULTS OK, BUT STILL ALLOW EDITING
        this.oDCIndividualCBX.Checked = (XSharp.__Usual)(true);
        this.PacCheck.Checked = (XSharp.__Usual)(true);
        // OPEN FIRST
        this.oIvComKsh = new XUseFile(new[]{ (XSharp.__Usual)( "COM"),
			((XSharp.__Usual)("COM")),
			((XSharp.__Usual)(true)),
			((XSharp.__Usual)(false)),
			((XSharp.__Usual)(7)) });
        // If COM cannot be opened, the method returns false before the grid, dates or aggregate
        // fields are set up.
        if (!this.oIvComKsh.Used)
        {
            return false;
        }
        this.oIvComKsh.SetOrder(new[]{ (XSharp.__Usual)( "CODE") });
        // Positions the branch table on the current branch record, so the FIELDGET calls below
        // read that branch's code list and setup.
        GLOoIVBRANCH.GoTo(new[] { (XSharp.__Usual)GLOnBRNRECNO });
        aArray = new XSharp.__Array(new XSharp.__Usual[]{});
        // Make Reimb Grid..
        var iStart = 44u; // Start of codes (1-10) in BRANCH
        aArray = new XSharp.__Array(new XSharp.__Usual[]{});
        // The current order of GLOoIVCODES0 is saved and CODE is set for the description lookups.
        // Afterwards the saved order is restored unless it was already CODE, so the shared table
        // is left as it was found.
        cOldOrder = (string)GLOoIVCODES0.OrderInfo(new[] { (XSharp.__Usual)( 5) });
        GLOoIVCODES0.SetOrder(new[]{ (XSharp.__Usual)( "CODE") });
        // Reads ten 10-character slots from the code field. The first pass, with iStart 44, takes
        // characters 44 to 53; adding 10 per pass makes the tenth slot characters 134 to 143.
        // Blank slots are skipped. Each kept row holds the code, its "E" description from
        // GLOoIVCODES0, and a one-space changed flag.
        for (iInner = 1; iInner <= 10;iInner = iInner +1)
        {
            cTipCode = SubStr3((string)GLOoIVBRANCH.FIELDGET(FormFieldSymbols._f20mscdef), iStart, 10);
            if (!XSharp.RT.Functions.Empty(cTipCode))
            {
                XSharp.RT.Functions.AAdd(aArray, new XSharp.__Array(new XSharp.__Usual[]{ ((XSharp.__Usual)cTipCode),
				((XSharp.__Usual)ZipCodes.Functions.XSayDesc("E", cTipCode, GLOoIVCODES0)),
				((XSharp.__Usual)(XSharp.Core.Functions.Space(1))) }));
            }
            iStart = iStart+10;
        }
        if (cOldOrder != "CODE")
        {
            GLOoIVCODES0.SetOrder(new[]{ (XSharp.__Usual)( cOldOrder) });
        }
        this.BuildGrid(((XSharp.__Usual)(aArray)));
        // END
        if (XSharp.__Usual.__InexactEquals(this.oMaxAmounts.Period,(XSharp.__Usual)(true)))
        {
            // When Period is true, the period field defaults to characters 18 to 22 of the branch
            // setup field and the dates stay empty. Otherwise the dates run from January 1 of the
            // current year to today. Either way only one of the two is filled, which is what
            // XValidFields accepts.
            this.PgyrSle.Buffer = (XSharp.__Usual)(SubStr3((string)GLOoIVBRANCH.FIELDGET(FormFieldSymbols._f20setup), 18, 5));
        }
        else
        {
            // CToD parses by the current date format. Because day and month are both 01, the
            // string means January 1 whether the format puts the day or the month first. Str2
            // formats the year to four characters.
            this.oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD("01/01/" + (XSharp.RT.Functions.Str2((XSharp.__Float)XSharp.RT.Functions.Year(ZipCodes.Functions.XDateToday()), 4).ToString()));
            this.oDCDate2SLE.Buffer = ZipCodes.Functions.XDateToday();
        }
        if (XSharp.RT.Functions.__StringEquals(this.cTip, "M"))
        {
            // Aggregate defaults are capped by the loaded maximum. An individual maximum of 3300
            // gives 2000, and one of 1500 gives 1500. The PAC field works the same way with a cap
            // of 4000.
            this.oDCIndAggrSLE.Buffer = XSharp.RT.Functions.Min(((XSharp.__Usual)(2000)), this.oDCIndMaxSLE.Buffer);
            this.oDCPACAggrSLE.Buffer = XSharp.RT.Functions.Min(((XSharp.__Usual)(4000)), this.oDCPACMaxSLE.Buffer);
        }
        else
        {
            // LIMIT? NOT NEEDED... HIDE THE OPTIONS
            this.oDCHouseholdCBX.Hide();
            this.oDCIndAggrSLE.Hide();
            this.oDCPACAggrSLE.Hide();
            this.oDCAggregateGB.Hide();
            this.IndLabel.Hide();
            this.PacLabel.Hide();
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] x)
    {
        // Rejects an election period combined with either date. Leaving both the period and the
        // dates empty passes this check. On rejection, focus moves to the period field.
        if (!XSharp.RT.Functions.Empty(this.PgyrSle.Buffer) && ((!XSharp.RT.Functions.Empty(this.oDCDate1SLE.Buffer)) || (!XSharp.RT.Functions.Empty(this.oDCDate2SLE.Buffer))))
        {
            ZipCodes.Functions.MsgBox((XSharp.__Usual)("You must enter EITHER a date range or an election period, but not both."), (XSharp.__Usual)("Please try again"));
            this.PgyrSle.SetFocus();
            return false;
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual XWindowAxit(params XSharp.__Usual[] x)
    {
        // Each handle is closed only if it was created, because COM opens in XPreShow and MASTER,
        // ROPN and EOPN open only when a print run starts. oMaxAmounts is destroyed last.
        if (this.oIvRopnKsh != null)
        {
            this.oIvRopnKsh.Close();
        }
        if (this.oIvEopnKsh != null)
        {
            this.oIvEopnKsh.Close();
        }
        if (this.oIvMaster != null)
        {
            this.oIvMaster.Close();
        }
        if (this.oIvPacCmp != null)
        {
            this.oIvPacCmp.Close();
        }
        if (this.oIvVendor != null)
        {
            this.oIvVendor.Close();
        }
        if (this.oIvComKsh != null)
        {
            this.oIvComKsh.Close();
        }
        if (this.oMaxAmounts != null)
        {
            this.oMaxAmounts.Destroy();
        }
        return XSharp.__Usual._NIL;
    }
}
