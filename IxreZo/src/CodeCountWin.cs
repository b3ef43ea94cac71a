/*
 * A report-options window collects a date range, an optional code filter and an optional CSV
 * output path, then hands them to a print object that runs a code count report. XPreShow reads the
 * one-letter cTip, which only the Tip setter assigns here. From it, it picks the code kind and its
 * title, wires the code lookup control and opens three data files, returning false if any of them
 * fails to open. PrintDisplay locks the inputs, builds a CodeCountPrint, passes it the open files
 * and the control values through InitValues, runs StartPrinting and then unlocks the inputs.
 * XWindowAxit closes whichever files were opened, and the subclasses add only pass-through
 * constructors.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using XAccess = global::ZipCodes.Functions;

public partial class CodeCountWin : global::XDataWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XGroupBox oDCRptDateGB;
    /// <summary>
    /// Code lookup control whose code and description orders, fields and control name are set in
    /// XPreShow from cTip; its DescControl is oDCItemDSLE.
    /// </summary>
    protected XListSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    protected XGroupBox oDCCodeGB;
    protected XCheckBox10 oDCOutputCBX;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton10 oCCPBSelect;
    protected XPushButton10 oCCPBDisplay;
    protected XPushButton10 oCCPBCancelAbort;
    protected XFixedText10 oDCFromFx;
    protected XFixedText10 oDCToFx;
    protected XHelpText oDCFxHelp;
    /// <summary>
    /// Progress bar handed to the print object, which can drive it during the run; it is shown only
    /// while a report is running.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XFixedText10 oDCFxRecords;
    protected XFixedText10 oDCFxTotal;
    protected XFixedText10 oDCTotalFx;
    protected XFixedText10 oDCRecordsFx;
    /// <summary>
    /// Transaction file whose name depends on cTip, opened in XPreShow and passed to InitValues
    /// together with oIvComKsh and oIvGroups.
    /// </summary>
    protected XUseFile oIvXopnKsh;
    protected XUseFile oIvComKsh;
    protected XUseFile oIvGroups;
    /// <summary>
    /// Report kind letter; XPreShow recognises C, G, V, T, W and F, and any other value leaves
    /// cTitle and the lookup settings as they were.
    /// </summary>
    protected string cTip;
    /// <summary>
    /// Display word for the report kind, used in the caption, the help texts, the print title and
    /// the default CSV name.
    /// </summary>
    protected string cTitle;

    // Methods
    public virtual __Usual FxRecords
    {
        // Wraps the label control itself, not its text, so callers get the control object.
        get { return new __Usual(oDCFxRecords); }
    }

    public virtual __Usual FxTotal
    {
        get { return new __Usual(oDCFxTotal); }
    }

    public virtual __Usual Tip
    {
        // The value is cast to string, so it must hold a string; XPreShow reads cTip afterwards to
        // configure the window.
        set { cTip = (string)value; }
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] x)
    {
        // The event arrives as the first Clipper-style argument, or NIL when none is passed.
        __Usual oControlEvent = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        VO.Control oControl = null;
        if (__Usual.ToObject(oControlEvent) != null)
        {
            // Control is read through a late-bound instance variable get on the event object.
            oControl = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }

        // The base handler runs first, before the output check box is examined.
        base.ButtonClick(oControlEvent);
        if (!(bool)SkipEdit)
        {
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._outputcbx)
            {
                if (__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
                {
                    oDCFileNameSLE.Enable();
                    oCCPBSelect.Enable();
                    // A default name is filled only when the box is empty, so a path the user
                    // already picked survives unticking and reticking; with cTitle "List" it
                    // becomes GLOcTEMPPATH + "ListCodes.csv".
                    if (XSharp.RT.Functions.Empty(oDCFileNameSLE.Buffer))
                    {
                        oDCFileNameSLE.Buffer = XAccess.GLOcTEMPPATH + cTitle + "Codes.csv";
                    }
                }
                else
                {
                    oDCFileNameSLE.Disable();
                    oCCPBSelect.Disable();
                }
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        // A missing argument becomes NIL; 0 selects the busy state, and any other value that is
        // not inexactly equal to 0 restores the input state.
        __Usual nParact = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParact, 0))
        {
            oDCDate1SLE.Disable();
            oDCDate2SLE.Disable();
            oDCItemCSLE.Disable();
            oDCItemDSLE.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
            oDCOutputCBX.Disable();
            oDCPrintBar.Show();
            // Clears the record and total labels so figures from an earlier run are not shown at
            // the start of a new one.
            oDCFxRecords.CurrentText = Space(0);
            oDCFxTotal.CurrentText = Space(0);
            oDCFxRecords.Show();
            oDCRecordsFx.Show();
            // The total label pair is shown only for contribution reports.
            if (cTip == "C")
            {
                oDCTotalFx.Show();
                oDCFxTotal.Show();
            }
        }
        else
        {
            oDCDate1SLE.Enable();
            oDCDate2SLE.Enable();
            oDCItemCSLE.Enable();
            oDCItemDSLE.Enable();

            // CSV output is offered only when user access right 30 is granted; otherwise the check
            // box, file name and Select button all stay disabled.
            if (XAccess.XUserAccess(30u, false))
            {
                oDCOutputCBX.Enable();
                if (__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
                {
                    oDCFileNameSLE.Enable();
                    oCCPBSelect.Enable();
                }
                else
                {
                    oDCFileNameSLE.Disable();
                    oCCPBSelect.Disable();
                }
            }
            else
            {
                oDCOutputCBX.Disable();
                oDCFileNameSLE.Disable();
                oCCPBSelect.Disable();
            }

            // All progress items are hidden again, including the totals shown only for
            // contribution reports.
            oDCPrintBar.Hide();
            oDCFxRecords.Hide();
            oDCRecordsFx.Hide();
            oDCTotalFx.Hide();
            oDCFxTotal.Hide();
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] x)
    {
        VO.SaveAsDialog oSaveAsDialog;

        // The dialog starts from the trimmed current file name, with a CSV filter under the temp
        // path.
        oSaveAsDialog = new VO.SaveAsDialog(new __Usual[] { new __Usual(this), Trim((string)oDCFileNameSLE.Buffer), XAccess.GLOcTEMPPATH + "*.csv" });

        oSaveAsDialog.Show();

        // A cancelled dialog leaves FileName empty, so the current name is kept.
        if (!XSharp.RT.Functions.Empty(oSaveAsDialog.FileName))
        {
            oDCFileNameSLE.Buffer = oSaveAsDialog.FileName;
        }

        oSaveAsDialog.Destroy();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // lStartPrn blocks a second run while one is in progress; the method then returns false
        // without touching the controls.
        if (lStartPrn)
        {
            return false;
        }

        // Fixed report number, passed to the print window along with the title and sOutDevice.
        nReportNo = 202;
        lStartPrn = true;

        // Inputs are disabled before the print object is built, so the values it reads cannot
        // change during the run.
        this.EnableDisableControls(0);

        oPrintWindow = new CodeCountPrint(new __Usual[] { new __Usual(this), cTitle + " Code Count", sOutDevice, nReportNo });

        if ((bool)XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "IsValid"))
        {
            // Argument order must match what InitValues expects: kind, the three open files, both
            // dates, the code, the output flag, the file name, then the progress bar and help
            // text.
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "InitValues", cTip, new __Usual(oIvComKsh), new __Usual(oIvGroups), new __Usual(oIvXopnKsh), oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCItemCSLE.Buffer, oDCOutputCBX.Checked, oDCFileNameSLE.Buffer, new __Usual(oDCPrintBar), new __Usual(oDCFxHelp));
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "StartPrinting", true);
            // The print object is destroyed only on the valid path.
            XSharp.RT.Functions.Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            XAccess.XNotValidPrinterObject((string)this.Caption);
        }

        // The guard flag and the controls are reset whether or not the printer object was valid.
        lStartPrn = false;

        this.EnableDisableControls(1);

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // Each branch sets the title and points the code lookup at that kind's code and
        // description orders.
        if (cTip == "C")
        {
            cTitle = "Contribution";
            oDCItemCSLE.CodOrder = "ContCode";
            oDCItemCSLE.CodField = FormFieldSymbols._fcode;
            oDCItemCSLE.DesOrder = "ContDesc";
            oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
            oDCItemCSLE.CtrlName = "CONT";
        }
        else if (cTip == "G")
        {
            cTitle = "List";
            oDCItemCSLE.CodOrder = "ListCode";
            oDCItemCSLE.CodField = FormFieldSymbols._fcode;
            oDCItemCSLE.DesOrder = "ListDesc";
            oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
            oDCItemCSLE.CtrlName = "LIST";
        }
        else if (cTip == "V")
        {
            cTitle = "Contact";
            oDCItemCSLE.CodOrder = "VotrCode";
            oDCItemCSLE.CodField = FormFieldSymbols._fcode;
            oDCItemCSLE.DesOrder = "VotrDesc";
            oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
            oDCItemCSLE.CtrlName = "VOTR";
        }
        else if (cTip == "T")
        {
            cTitle = "Group";
            oDCItemCSLE.CodOrder = "GroupCode";
            oDCItemCSLE.CodField = FormFieldSymbols._fcode;
            oDCItemCSLE.DesOrder = "GroupDesc";
            oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
            oDCItemCSLE.CtrlName = "GROUPS";
        }
        else if (cTip == "W")
        {
            cTitle = "Worker";
            oDCItemCSLE.CodOrder = "WorkCode";
            oDCItemCSLE.CodField = FormFieldSymbols._fcode;
            oDCItemCSLE.DesOrder = "WorkDesc";
            oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
            oDCItemCSLE.CtrlName = "WORK";
        }
        else if (cTip == "F")
        {
            cTitle = "Item";
            oDCItemCSLE.CodOrder = "ItemCode";
            oDCItemCSLE.CodField = FormFieldSymbols._fcode;
            oDCItemCSLE.DesOrder = "ItemDesc";
            oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
            oDCItemCSLE.CtrlName = "ITEM";
        }

        // Linking the description control lets the lookup show the description for the entered
        // code.
        oDCItemCSLE.DescControl = new __Usual(oDCItemDSLE);

        // Each file is opened in turn, and the method returns false at the first one that fails;
        // files opened before that point stay open until XWindowAxit.
        oIvComKsh = new XUseFile(new __Usual[] { "COM", "COM", true, false, 7 });
        if (!(bool)oIvComKsh.Used)
        {
            return false;
        }

        oIvComKsh.SetOrder("CODE");

        oIvGroups = new XUseFile(new __Usual[] { "GROUPS", "GROUPS", true, false, 7 });
        if (!(bool)oIvGroups.Used)
        {
            return false;
        }

        // Kinds C and T both use ROPN and F uses IOPN, while the others build the name from the
        // letter, so "G" opens GOPN.
        if (Instr(cTip, "CT"))
        {
            oIvXopnKsh = new XUseFile(new __Usual[] { "ROPN", "ROPN", true, false, 7 });
        }
        else if (cTip == "F")
        {
            oIvXopnKsh = new XUseFile(new __Usual[] { "IOPN", "IOPN", true, false, 7 });
        }
        else
        {
            oIvXopnKsh = new XUseFile(new __Usual[] { cTip + "OPN", cTip + "OPN", true, false, 7 });
        }

        if (!(bool)oIvXopnKsh.Used)
        {
            return false;
        }

        this.Caption = cTitle + " Code Count";

        oDCDate1SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCDate2SLE.ParentFx = new __Usual(oDCFxHelp);
        oDCItemCSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCItemDSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCFileNameSLE.ParentFx = new __Usual(oDCFxHelp);

        oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report, or leave blank to start at the beginning.";
        oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report, or leave blank to search through the end of your file.";
        oDCItemCSLE.ParentMs = "Enter the " + cTitle + " code, or hit F3 to search.  Leave blank to include all codes in your search.";
        oDCItemDSLE.ParentMs = "Enter the description of the " + cTitle + " code, or hit F3 to search.  Leave blank to include all codes in your search.";

        // Inputs are enabled only after every file opened, so a failed setup never reaches this
        // state.
        this.EnableDisableControls(1);

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        // Each file is checked for null because XPreShow may have returned before creating every
        // one.
        if (oIvXopnKsh != null)
        {
            oIvXopnKsh.Close();
        }

        if (oIvComKsh != null)
        {
            oIvComKsh.Close();
        }

        if (oIvGroups != null)
        {
            oIvGroups.Close();
        }
        return __Usual._NIL;
    }
}

/// <summary>
/// Adds only a constructor that passes its arguments to the base window; the report kind still
/// comes from the Tip setter.
/// </summary>
public class ContCodeCountWin : CodeCountWin
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public ContCodeCountWin(params __Usual[] x) : base(x)
    {
    }
}

public class GroupCodeCountWin : CodeCountWin
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public GroupCodeCountWin(params __Usual[] x) : base(x)
    {
    }
}

public class ItemCodeCountWin : CodeCountWin
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public ItemCodeCountWin(params __Usual[] x) : base(x)
    {
    }
}

public class ListCodeCountWin : CodeCountWin
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public ListCodeCountWin(params __Usual[] x) : base(x)
    {
    }
}

public class VotrCodeCountWin : CodeCountWin
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public VotrCodeCountWin(params __Usual[] x) : base(x)
    {
    }
}

/// <summary>
/// Like the other subclasses, it only forwards its constructor arguments to CodeCountWin.
/// </summary>
public class WorkCodeCountWin : CodeCountWin
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public WorkCodeCountWin(params __Usual[] x) : base(x)
    {
    }
}
