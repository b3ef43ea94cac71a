// Oregon state report window, opened by the menu command LoadORRepWindow. No file of the program
// holds it; it is written from ORRepPrint, which reads Date1SLE, Date2SLE and FileNameSLE from it,
// and from the other state report windows beside it (OHRepWindow: the print run, counters,
// progress bar and help line).
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public class ORRepWindow : StateRepWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XTextSLE oDCFileNameSLE;
    protected XFixedText10 oDCFrom1Fx;
    protected XFixedText10 oDCTo1Fx;
    protected XFixedText10 oDCFileNameFx;
    protected XProgressBar oDCPrintBar;
    protected XHelpText oDCFxHelp;
    protected XFixedText10 oDCReceiptsFx;
    protected XFixedText10 oDCDisbFx;
    protected XFixedText10 oDCFxReceipts;
    protected XFixedText10 oDCFxDisb;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBPrint;
    protected XPushButton oCCPBCancelAbort;

    public virtual __Usual Date1SLE => oDCDate1SLE;
    public virtual __Usual Date2SLE => oDCDate2SLE;
    public virtual __Usual FileNameSLE => oDCFileNameSLE;
    public virtual __Usual FxHelp => oDCFxHelp;

    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public ORRepWindow(params __Usual[] args) : base(args)
    {
        // Captions sit at x 10 and inputs at x 130, in rows about 28 pixels apart, with control
        // IDs running 100 to 114 in creation order. Each HyperLabel symbol matches the control's
        // field name without its oDC or oCC prefix.
        oDCFrom1Fx = new XFixedText10(this, 100, new Point(10, 12), new Dimension(110, 20), "From");
        oDCFrom1Fx.HyperLabel = new HyperLabel(new __Symbol("From1Fx"), "From");
        oDCDate1SLE = new XDateSLE(this, 101, new Point(130, 10), new Dimension(120, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "From");
        oDCTo1Fx = new XFixedText10(this, 102, new Point(10, 40), new Dimension(110, 20), "To");
        oDCTo1Fx.HyperLabel = new HyperLabel(new __Symbol("To1Fx"), "To");
        oDCDate2SLE = new XDateSLE(this, 103, new Point(130, 38), new Dimension(120, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "To");
        oDCFileNameFx = new XFixedText10(this, 104, new Point(10, 68), new Dimension(110, 20), "XML File");
        oDCFileNameFx.HyperLabel = new HyperLabel(new __Symbol("FileNameFx"), "XML File");
        oDCFileNameSLE = new XTextSLE(this, 105, new Point(130, 66), new Dimension(300, 22));
        oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "XML File");
        oDCReceiptsFx = new XFixedText10(this, 106, new Point(10, 100), new Dimension(110, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        // FxReceipts and FxDisb start empty; they are handed to the print object through
        // InitCounters to show its counts.
        oDCFxReceipts = new XFixedText10(this, 107, new Point(130, 100), new Dimension(120, 20), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCDisbFx = new XFixedText10(this, 108, new Point(10, 124), new Dimension(110, 20), "Disbursements");
        oDCDisbFx.HyperLabel = new HyperLabel(new __Symbol("DisbFx"), "Disbursements");
        oDCFxDisb = new XFixedText10(this, 109, new Point(130, 124), new Dimension(120, 20), "");
        oDCFxDisb.HyperLabel = new HyperLabel(new __Symbol("FxDisb"), "");
        oDCPrintBar = new XProgressBar(this, 110, new Point(10, 150), new Dimension(420, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XHelpText(this, 111, new Point(10, 174), new Dimension(420, 40), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oCCPBDisplay = new XPushButton(this, 112, new Point(10, 222), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBPrint = new XPushButton(this, 113, new Point(120, 222), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        oCCPBCancelAbort = new XPushButton(this, 114, new Point(230, 222), new Dimension(100, 26), "Cancel");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel");
        Caption = "Oregon Report";
        Size = new Dimension(460, 300);
        // PostInit runs last so that every control already exists when HideEm hides the run-time
        // ones.
        PostInit(args);
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        base.PostInit(x);
        cState = "OR";
        // The progress bar and counter lines stay hidden until PrintDisplay calls ShowEm for a
        // run; nothing here hides them again afterwards.
        HideEm();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HideEm(params __Usual[] x)
    {
        oDCPrintBar.Hide();
        oDCFxReceipts.Hide();
        oDCFxDisb.Hide();
        oDCReceiptsFx.Hide();
        oDCDisbFx.Hide();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ShowEm(params __Usual[] x)
    {
        oDCPrintBar.Show();
        oDCFxReceipts.Show();
        oDCFxDisb.Show();
        oDCReceiptsFx.Show();
        oDCDisbFx.Show();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // lStartPrn blocks a second run while one is in progress. It is set only after validation
        // and file opening succeed, and it is cleared after Destroy.
        if (lStartPrn)
        {
            return false;
        }
        if (!(bool)XValidFields())
        {
            return false;
        }
        // If the files cannot be opened, the whole window closes instead of staying open for
        // another try.
        if (!(bool)OpenFiles(1))
        {
            CloseWindow();
            return false;
        }
        lStartPrn = true;
        ShowEm();
        // Display stays disabled for the whole run and is enabled again even when the printer
        // object was not valid.
        oCCPBDisplay.Disable();
        nReportNo = 336;
        oPrintWindow = new ORRepPrint(this, "Oregon Report", sOutDevice, nReportNo);
        // The print object is driven late-bound, by message name, in a fixed order. InitValues
        // hands it the open files, progress bar and help line, InitCounters gives it the two
        // counter texts, StartPrinting runs it and Destroy frees it.
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "InitValues", oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh, ExpenseFile, oIvLogHis, ComFile, oDCPrintBar, oDCFxHelp);
            Send(oPrintWindow, "InitCounters", oDCFxReceipts, oDCFxDisb);
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            // The window caption names the report in the message, and the method still returns
            // true on this path.
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }
        oCCPBDisplay.Enable();
        lStartPrn = false;
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // The start date is built as text, "01/01/" plus the four-digit current year, and parsed
        // with CToD. A month-first or a day-first date format reads it as the first of January
        // either way.
        oDCDate1SLE.Buffer = CToD("01/01/" + Str2(Year(Today()), 4));
        oDCDate2SLE.Buffer = Today();
        return true;
    }

    /// <summary>Both report dates are required; focus moves to the first missing one.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] x)
    {
        // Empty is true for a blank date, so an untouched field fails here. The checks stop at the
        // first missing date.
        if (Empty(oDCDate1SLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a BEGINNING DATE", "Missing Date");
            oDCDate1SLE.SetFocus();
            return false;
        }
        if (Empty(oDCDate2SLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter an ENDING DATE", "Missing Date");
            oDCDate2SLE.SetFocus();
            return false;
        }
        return true;
    }
}
