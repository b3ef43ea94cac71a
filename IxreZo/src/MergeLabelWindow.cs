// MergeLabelWindow: the window of the menu command LoadMergeLabelWin (MainShellWindow creates it
// with itself as owner and shows it), which no file held. Like MergeWalkListWin it works on the
// merge work file (GLOoIVLETWRK) and like FileSearch it prints mailing labels with LabelPrint: the
// window chooses the name style, the print form and the address as the label section of
// FileSearch's search tab does, the label form as its output tab does, and answers LabelPrint's questions for IvMaster, IvMastr2 and
// TabSearch (the window itself, holding NStyleCMB, PFormCMB and AddressCMB).
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class MergeLabelWindow : XDataWindow
{
    protected XFixedText oDCNStyleFx;
    protected XComboBox oDCNStyleCMB;
    protected XFixedText oDCPFormFx;
    protected XComboBox oDCPFormCMB;
    protected XFixedText oDCAddressFx;
    protected XComboBox oDCAddressCMB;
    protected XCheckBox oDCPrintOnlyCBX;
    protected XFixedText oDCLabelsFx;
    protected XLabelFormSLE oDCLabelsSLE;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;

    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public MergeLabelWindow(params __Usual[] args) : base(args)
    {
        oDCNStyleFx = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Name Style");
        oDCNStyleCMB = new XComboBox(this, 101, new Point(12, 36), new Dimension(360, 140));
        oDCNStyleCMB.HyperLabel = new HyperLabel(new __Symbol("NStyleCMB"), "Name Style");
        oDCPFormFx = new XFixedText(this, 102, new Point(12, 66), new Dimension(200, 20), "Print Form");
        oDCPFormCMB = new XComboBox(this, 103, new Point(12, 90), new Dimension(360, 140));
        oDCPFormCMB.HyperLabel = new HyperLabel(new __Symbol("PFormCMB"), "Print Form");
        oDCAddressFx = new XFixedText(this, 104, new Point(12, 120), new Dimension(200, 20), "Address");
        oDCAddressCMB = new XComboBox(this, 105, new Point(12, 144), new Dimension(360, 100));
        oDCAddressCMB.HyperLabel = new HyperLabel(new __Symbol("AddressCMB"), "Address");
        oDCPrintOnlyCBX = new XCheckBox(this, 106, new Point(12, 174), new Dimension(200, 20), "Print Only");
        oDCPrintOnlyCBX.HyperLabel = new HyperLabel(new __Symbol("PrintOnlyCBX"), "Print Only");
        oDCLabelsFx = new XFixedText(this, 111, new Point(12, 200), new Dimension(200, 20), "Label Form");
        oDCLabelsSLE = new XLabelFormSLE(this, 112, new Point(12, 224), new Dimension(360, 22));
        oDCLabelsSLE.HyperLabel = new HyperLabel(new __Symbol("LabelsSLE"), "Label Form");
        oDCFxHelp = new XFixedText(this, 107, new Point(12, 256), new Dimension(360, 20), "");
        oDCPrintBar = new XProgressBar(this, 108, new Point(12, 282), new Dimension(360, 16));
        oCCPBDisplay = new XPushButton(this, 109, new Point(392, 12), new Dimension(110, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, 110, new Point(392, 44), new Dimension(110, 26), "Close");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
        Caption = "Merge Labels";
        PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
    }

    public virtual __Usual IvMaster => __Usual.FromObject(oIvMaster);

    public virtual __Usual IvMastr2 => __Usual.FromObject(oIvMastr2);

    /// <summary>LabelPrint reads its label choices from the search tab; here the window holds them.</summary>
    public virtual __Usual TabSearch => __Usual.FromObject(this);

    public virtual __Usual NStyleCMB => __Usual.FromObject(oDCNStyleCMB);

    public virtual __Usual PFormCMB => __Usual.FromObject(oDCPFormCMB);

    public virtual __Usual AddressCMB => __Usual.FromObject(oDCAddressCMB);

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        if (x != null && x.Length > 0 && __Usual.__InexactEquals(x[0], 0))
        {
            oDCNStyleCMB.Disable();
            oDCPFormCMB.Disable();
            oDCLabelsSLE.Disable();
            oDCAddressCMB.Disable();
            oDCPrintOnlyCBX.Disable();
            oDCPrintBar.Show();
        }
        else
        {
            oDCNStyleCMB.Enable();
            oDCPFormCMB.Enable();
            oDCLabelsSLE.Enable();
            oDCAddressCMB.Enable();
            oDCPrintOnlyCBX.Enable();
            oDCPrintBar.Hide();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // The choices of FileSearch's label section, with the same codes.
        oDCAddressCMB.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { "Primary", "P" }), new __Array(new __Usual[] { "Home", "H" }), new __Array(new __Usual[] { "Work", "W" }), new __Array(new __Usual[] { "Mail", "M" }) }));
        oDCAddressCMB.Value = "P";
        oDCNStyleCMB.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { "Full name with Prefix  (Mr. John M. Smith)", "1" }), new __Array(new __Usual[] { "Name without Prefix  (John M. Smith)", "2" }), new __Array(new __Usual[] { "Initials  (J. M. Smith)", "3" }), new __Array(new __Usual[] { "Last Name First  (Smith, John M.)", "4" }), new __Array(new __Usual[] { "Last Name First w/ Prefix  (Smith, John M. (Mr.))", "5" }), new __Array(new __Usual[] { "Skip Middle Name  (Mr. John Smith)", "6" }) }));
        oDCNStyleCMB.Value = "1";
        oDCPFormCMB.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { "Address Only", "2" }), new __Array(new __Usual[] { "Names Only", "4" }), new __Array(new __Usual[] { "Complete Info", "6" }), new __Array(new __Usual[] { "Both Addresses", "7" }) }));
        oDCPFormCMB.Value = "2";
        oDCLabelsSLE.ArrayIdx = 1;
        // The labels come from the merge work file; without one there is nothing to print.
        ZipCodes.Functions.XOpenLetWrk();
        if (!(bool)ZipCodes.Functions.GLOoIVLETWRK.Used || (uint)ZipCodes.Functions.GLOoIVLETWRK.RecCount == 0)
        {
            ZipCodes.Functions.MsgBox("There is no merge file to print labels from.  Create a merge file first.", "No Merge File");
            return false;
        }
        oDCFxHelp.Buffer = "Click \"Display\" to print the labels of the " + Core.LTrim(RT.Str2((__Float)(uint)ZipCodes.Functions.GLOoIVLETWRK.RecCount, 7)) + " merge records.";
        EnableDisableControls(1);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        if (lStartPrn)
        {
            return false;
        }
        lStartPrn = true;
        EnableDisableControls(0);
        oIvMaster?.Close();
        oIvMastr2?.Close();
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
        sOutDevice = __Usual.__InexactEquals(oDCPrintOnlyCBX.Checked, true) ? FormFieldSymbols._print : FormFieldSymbols._display;
        nReportNo = 405;
        oPrintWindow = new LabelPrint(this, "Merge Labels", sOutDevice, nReportNo, 1, 1);
        if ((bool)RT.Send(oPrintWindow, "IsValid"))
        {
            oDCFxHelp.Buffer = "Generating Labels";
            ZipCodes.Functions.GLOoIVLETWRK.GoTop();
            // The merge rows give the file numbers (FILENUM, as for any type but the search
            // file's "S"); the names and addresses come from the master file in the name style
            // and address chosen ("L", the library rows, would print the row's own fields).
            RT.Send(oPrintWindow, "InitValues", ZipCodes.Functions.GLOoIVLETWRK, "M", oDCFxHelp, oDCPrintBar);
            // The sizes of the label form chosen, as FileSearch passes those of its output tab
            // (columns 3 to 10 of the form's row: height, width, spaces, lines, across, left and
            // top offset, rows).
            __Array aForm = (__Array)((__Array)oDCLabelsSLE.RefArray)[System.Math.Max(1, (int)oDCLabelsSLE.ArrayIdx) - 1];
            RT.IVarPut(oPrintWindow, "LHeight", aForm[2]);
            RT.IVarPut(oPrintWindow, "LWidth", aForm[3]);
            RT.IVarPut(oPrintWindow, "LSpaces", aForm[4]);
            RT.IVarPut(oPrintWindow, "LLines", aForm[5]);
            RT.IVarPut(oPrintWindow, "LAcross", aForm[6]);
            RT.IVarPut(oPrintWindow, "LOffset", aForm[7]);
            RT.IVarPut(oPrintWindow, "TOffset", aForm[8]);
            RT.IVarPut(oPrintWindow, "LRows", aForm[9]);
            RT.Send(oPrintWindow, "StartPrinting", true);
            RT.Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }
        lStartPrn = false;
        oDCFxHelp.Buffer = "FINISHED PRINTING";
        EnableDisableControls(1);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        return __Usual._NIL;
    }
}
