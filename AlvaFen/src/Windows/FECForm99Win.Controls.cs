// Constructor of FECForm99Win: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECForm99Win
{
    /// <summary>
    /// The attribute gives Clipper-style names to the untyped args array, which is passed to the
    /// base constructor and, once all controls exist, to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECForm99Win(params __Usual[] args) : base(args)
    {
        // All ids come from FecForm99ControlIds constants; their numeric values are not set in
        // this file.
        oDCFileNameSLE = new XTextSLE(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_FILENAMESLE, new Point(10, 10), new Dimension(220, 22));
        oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
        // The multi-line text edit gets the same 220 by 22 box as the single-line edits around it.
        oDCTextMLE = new XMultiLineEdit(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_TEXTMLE, new Point(10, 36), new Dimension(220, 22));
        oDCTextMLE.HyperLabel = new HyperLabel(new __Symbol("TextMLE"), "Text MLE");
        oDCDateSLE = new XDateSLE(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_DATESLE, new Point(10, 62), new Dimension(220, 22));
        oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
        oDCFileNameFx = new XFixedText(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_FILENAMEFX, new Point(10, 88), new Dimension(220, 20), "File Name");
        oDCFileNameFx.HyperLabel = new HyperLabel(new __Symbol("FileNameFx"), "File Name");
        oDCDateFx = new XFixedText(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_DATEFX, new Point(10, 114), new Dimension(220, 20), "Date");
        oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
        // The help text starts empty, both in its caption and in its HyperLabel description.
        oDCFxHelp = new XHelpText(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_FXHELP, new Point(10, 140), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The print bar at y 166 is 18 high and ends at 184. The button row at y 202 leaves an
        // 18-pixel gap rather than the usual 26-pixel row step.
        oDCPrintBar = new XProgressBar(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PRINTBAR, new Point(10, 166), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // Buttons step 110 pixels from x 10, so six fill the row at y 202. FECPrint and Upload
        // wrap to a second row at y 234.
        oCCPBSelect = new XPushButton(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBSELECT, new Point(10, 202), new Dimension(100, 26), "Select");
        oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
        oCCPBDisplay = new XPushButton(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBDISPLAY, new Point(120, 202), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBSave = new XPushButton(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBSAVE, new Point(230, 202), new Dimension(100, 26), "Save");
        oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBCANCELABORT, new Point(340, 202), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // Validate and PrintValMsg use XPushButton10, while the other buttons use XPushButton.
        oCCPBValidate = new XPushButton10(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBVALIDATE, new Point(450, 202), new Dimension(100, 26), "Validate");
        oCCPBValidate.HyperLabel = new HyperLabel(new __Symbol("PBValidate"), "Validate");
        oCCPBPrintValMsg = new XPushButton10(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBPRINTVALMSG, new Point(560, 202), new Dimension(100, 26), "Print Val Msg");
        oCCPBPrintValMsg.HyperLabel = new HyperLabel(new __Symbol("PBPrintValMsg"), "Print Val Msg");
        oCCPBFECPrint = new XPushButton(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBFECPRINT, new Point(10, 234), new Dimension(100, 26), "FECPrint");
        oCCPBFECPrint.HyperLabel = new HyperLabel(new __Symbol("PBFECPrint"), "FECPrint");
        oCCPBUpload = new XPushButton(this, AlvaFen.FecForm99ControlIds.FECFORM99WIN_PBUPLOAD, new Point(120, 234), new Dimension(100, 26), "Upload");
        oCCPBUpload.HyperLabel = new HyperLabel(new __Symbol("PBUpload"), "Upload");
        Caption = "FEC Form 99";
        // A height of 356 sits below the second button row's bottom edge at 260 (234 + 26).
        Size = new Dimension(700, 356);
        __PlainLayout();
        // PostInit runs last, after every field is assigned and laid out.
        PostInit(args);
    }
}
