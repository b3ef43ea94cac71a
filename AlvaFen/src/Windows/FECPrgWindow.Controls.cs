// Constructor of FECPrgWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECPrgWindow
{
    /// <summary>
    /// The attribute names the untyped args slots Clipper-style; args reaches the base constructor
    /// first and PostInit last.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECPrgWindow(params __Usual[] args) : base(args)
    {
        // Ids come from FecProgressWindowIds constants rather than literals, one per control.
        oDCPrintBar = new XProgressBar(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PRINTBAR, new Point(10, 10), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // The help text starts with an empty caption and description.
        oDCFxHelp = new XHelpText(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_FXHELP, new Point(10, 36), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCFileNameSLE = new XTextSLE(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_FILENAMESLE, new Point(10, 62), new Dimension(220, 22));
        oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
        oDCPrnFileFx = new XFixedText(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PRNFILEFX, new Point(10, 88), new Dimension(220, 20), "Prn File");
        oDCPrnFileFx.HyperLabel = new HyperLabel(new __Symbol("PrnFileFx"), "Prn File");
        // The FEC group box at y 114 is 20 high and ends at 134, so the button row at y 150 starts
        // 16 pixels lower.
        oDCFECGB = new XGroupBox(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_FECGB, new Point(10, 114), new Dimension(220, 20), "FEC");
        oDCFECGB.HyperLabel = new HyperLabel(new __Symbol("FECGB"), "FEC");
        // Cancel, Run and Print Val Prompt are built as XPushButtonBold, while Select,
        // FECValidate, FECPrint and FECUpload use XPushButton. All of them share the same 100 by
        // 26 size.
        oCCPBCancel = new XPushButtonBold(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PBCANCEL, new Point(10, 150), new Dimension(100, 26), "Cancel");
        oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
        oCCPBRun = new XPushButtonBold(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PBRUN, new Point(120, 150), new Dimension(100, 26), "Run");
        oCCPBRun.HyperLabel = new HyperLabel(new __Symbol("PBRun"), "Run");
        oCCPBSelect = new XPushButton(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PBSELECT, new Point(230, 150), new Dimension(100, 26), "Select");
        oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
        oCCPBPrintValPrompt = new XPushButtonBold(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PBPRINTVALPROMPT, new Point(340, 150), new Dimension(100, 26), "Print Val Prompt");
        oCCPBPrintValPrompt.HyperLabel = new HyperLabel(new __Symbol("PBPrintValPrompt"), "Print Val Prompt");
        oCCPBFECValidate = new XPushButton(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PBFECVALIDATE, new Point(450, 150), new Dimension(100, 26), "FECValidate");
        oCCPBFECValidate.HyperLabel = new HyperLabel(new __Symbol("PBFECValidate"), "FECValidate");
        oCCPBFECPrint = new XPushButton(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PBFECPRINT, new Point(560, 150), new Dimension(100, 26), "FECPrint");
        oCCPBFECPrint.HyperLabel = new HyperLabel(new __Symbol("PBFECPrint"), "FECPrint");
        // FECUpload is the seventh button; after x 560 the row is full, so it wraps to x 10 at y
        // 182.
        oCCPBFECUpload = new XPushButton(this, AlvaFen.FecProgressWindowIds.FECPRGWINDOW_PBFECUPLOAD, new Point(10, 182), new Dimension(100, 26), "FECUpload");
        oCCPBFECUpload.HyperLabel = new HyperLabel(new __Symbol("PBFECUpload"), "FECUpload");
        Caption = "FECPrg Window";
        // A height of 304 lies below FECUpload's bottom edge at 208 (182 + 26).
        Size = new Dimension(700, 304);
        __PlainLayout();
        // PostInit comes after layout, so every control field is set when it runs.
        PostInit(args);
    }
}
