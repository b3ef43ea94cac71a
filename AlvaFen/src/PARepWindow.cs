// Pennsylvania state report window, opened by the menu command LoadPARepWindow. No file of the
// program holds it; it is written from PARepPrint (InitVars takes the amendment and termination
// flags, report type, year, election date, county, committee ID, office, district, party, filer
// type and beginning balance from it; SayElects gives the report types it prints by code; Date1SLE
// and Date2SLE give the period) and from the state report windows beside it.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public class PARepWindow : StateRepWindow
{
    /// <summary>
    /// The controls below are all created in the constructor, one per layout row. Only the ones
    /// that hiding, validation or PrintDisplay need later are kept in fields. Each row's text label
    /// lives only on the window.
    /// </summary>
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XCheckBox10 oDCAmendedCBX;
    protected XCheckBox10 oDCTerminateCBX;
    protected XComboBox oDCRptTypeCMB;
    protected XTextSLE oDCYearSLE;
    protected XDateSLE oDCElDateSLE;
    protected XTextSLE oDCCountySLE;
    protected XTextSLE oDCCmteIDSLE;
    protected XTextSLE oDCOfficeSLE;
    protected XTextSLE oDCDistrictSLE;
    protected XTextSLE oDCPartySLE;
    protected XComboBox oDCFilerTypeCMB;
    protected XNumberSLE oDCBegBalSLE;
    /// <summary>
    /// The progress bar and help text go to PARepPrint through InitValues, so the print class can
    /// report progress on this window.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XHelpText oDCFxHelp;
    protected XFixedText10 oDCReceiptsFx;
    protected XFixedText10 oDCDisbFx;
    /// <summary>
    /// FxReceipts and FxDisb start with empty text and go to PARepPrint through InitCounters, which
    /// fills them while the report runs.
    /// </summary>
    protected XFixedText10 oDCFxReceipts;
    protected XFixedText10 oDCFxDisb;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBPrint;
    protected XPushButton oCCPBCancelAbort;

    /// <summary>
    /// These properties hand back the control objects themselves, not their contents, so a caller
    /// reads the Buffer of the returned control.
    /// </summary>
    public virtual __Usual Date1SLE => oDCDate1SLE;
    public virtual __Usual Date2SLE => oDCDate2SLE;
    public virtual __Usual FxHelp => oDCFxHelp;

    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public PARepWindow(params __Usual[] args) : base(args)
    {
        // nRow counts 26-pixel layout rows. Field(nRow) puts an input at x=150, y=10+26*nRow, and
        // Label puts its caption at x=10, 2 pixels lower. For example, the Year row is row 3: its
        // field sits at (150, 88) and its label at (10, 90).
        int nRow = 0;
        // Field(nRow) is evaluated before Label's nRow++, so the field and its label share a row.
        // After the call, nRow points at the next free row.
        oDCDate1SLE = new XDateSLE(this, 100, Field(nRow), FieldSize()); Label(101, "Date1Fx", "From", nRow++);
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "From");
        oDCDate2SLE = new XDateSLE(this, 102, Field(nRow), FieldSize()); Label(103, "Date2Fx", "To", nRow++);
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "To");
        oDCRptTypeCMB = new XComboBox(this, 104, Field(nRow), FieldSize()); Label(105, "RptTypeFx", "Report Type", nRow++);
        oDCRptTypeCMB.HyperLabel = new HyperLabel(new __Symbol("RptTypeCMB"), "Report Type");
        oDCYearSLE = new XTextSLE(this, 106, Field(nRow), FieldSize()); Label(107, "YearFx", "Year", nRow++);
        oDCYearSLE.HyperLabel = new HyperLabel(new __Symbol("YearSLE"), "Year");
        oDCElDateSLE = new XDateSLE(this, 108, Field(nRow), FieldSize()); Label(109, "ElDateFx", "Election Date", nRow++);
        oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "Election Date");
        oDCCountySLE = new XTextSLE(this, 110, Field(nRow), FieldSize()); Label(111, "CountyFx", "County", nRow++);
        oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
        oDCCmteIDSLE = new XTextSLE(this, 112, Field(nRow), FieldSize()); Label(113, "CmteIDFx", "Filer ID", nRow++);
        oDCCmteIDSLE.HyperLabel = new HyperLabel(new __Symbol("CmteIDSLE"), "Filer ID");
        oDCOfficeSLE = new XTextSLE(this, 114, Field(nRow), FieldSize()); Label(115, "OfficeFx", "Office", nRow++);
        oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
        oDCDistrictSLE = new XTextSLE(this, 116, Field(nRow), FieldSize()); Label(117, "DistrictFx", "District", nRow++);
        oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
        oDCPartySLE = new XTextSLE(this, 118, Field(nRow), FieldSize()); Label(119, "PartyFx", "Party", nRow++);
        oDCPartySLE.HyperLabel = new HyperLabel(new __Symbol("PartySLE"), "Party");
        oDCFilerTypeCMB = new XComboBox(this, 120, Field(nRow), FieldSize()); Label(121, "FilerTypeFx", "Filed By", nRow++);
        oDCFilerTypeCMB.HyperLabel = new HyperLabel(new __Symbol("FilerTypeCMB"), "Filed By");
        oDCBegBalSLE = new XNumberSLE(this, 122, Field(nRow), FieldSize()); Label(123, "BegBalFx", "Amount Forward", nRow++);
        oDCBegBalSLE.HyperLabel = new HyperLabel(new __Symbol("BegBalSLE"), "Amount Forward");
        // The check boxes carry their own caption and get no Label, so Field(nRow++) moves to the
        // next row in the same call. Amendment lands on row 12 and Termination on row 13.
        oDCAmendedCBX = new XCheckBox10(this, 124, Field(nRow++), FieldSize(), "Amendment");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amendment");
        oDCTerminateCBX = new XCheckBox10(this, 125, Field(nRow++), FieldSize(), "Termination");
        oDCTerminateCBX.HyperLabel = new HyperLabel(new __Symbol("TerminateCBX"), "Termination");
        // These two captions are built directly at y=10+26*nRow, 2 pixels higher than Label's
        // captions. They are kept in fields so HideEm and ShowEm can toggle them with their
        // values.
        oDCReceiptsFx = new XFixedText10(this, 126, new Point(10, 10 + nRow * 26), new Dimension(130, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        oDCFxReceipts = new XFixedText10(this, 127, Field(nRow++), FieldSize(), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCDisbFx = new XFixedText10(this, 128, new Point(10, 10 + nRow * 26), new Dimension(130, 20), "Expenditures");
        oDCDisbFx.HyperLabel = new HyperLabel(new __Symbol("DisbFx"), "Expenditures");
        oDCFxDisb = new XFixedText10(this, 129, Field(nRow++), FieldSize(), "");
        oDCFxDisb.HyperLabel = new HyperLabel(new __Symbol("FxDisb"), "");
        oDCPrintBar = new XProgressBar(this, 130, new Point(10, 10 + nRow++ * 26), new Dimension(400, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XHelpText(this, 131, new Point(10, 10 + nRow * 26), new Dimension(400, 40), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The help text is 40 pixels tall, so two rows are skipped before the buttons. The buttons
        // land on row 19, at y=504.
        nRow += 2;
        oCCPBDisplay = new XPushButton(this, 132, new Point(10, 10 + nRow * 26), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBPrint = new XPushButton(this, 133, new Point(120, 10 + nRow * 26), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        oCCPBCancelAbort = new XPushButton(this, 134, new Point(230, 10 + nRow * 26), new Dimension(100, 26), "Cancel");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel");
        Caption = "Pennsylvania Report";
        // The height follows the last row plus room for the buttons and frame. With nRow at 19,
        // that is 10+19*26+80 = 584 pixels.
        Size = new Dimension(440, 10 + nRow * 26 + 80);
        PostInit(args);
    }

    private static Point Field(int nRow) => new Point(150, 10 + nRow * 26);

    private static Dimension FieldSize() => new Dimension(260, 22);

    private void Label(int nID, string cName, string cCaption, int nRow)
    {
        XFixedText10 oLabel = new XFixedText10(this, nID, new Point(10, 12 + nRow * 26), new Dimension(130, 20), cCaption);
        oLabel.HyperLabel = new HyperLabel(new __Symbol(cName), cCaption);
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // base.PostInit only sets nStyle, so cState has to be set here afterwards. Otherwise
        // RptState would keep the empty default from the StateRepWindow constructor.
        base.PostInit(x);
        cState = "PA";
        // SayElects is virtual, so a subclass can supply a different report-type list without
        // changing this method.
        oDCRptTypeCMB.FillUsing(SayElects());
        // The cover page prints 1 as Candidate, 2 as Committee and anything else as Lobbyist.
        oDCFilerTypeCMB.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { "Candidate", "1" }),
            new __Array(new __Usual[] { "Committee", "2" }),
            new __Array(new __Usual[] { "Lobbyist", "3" }) }));
        // The progress bar and the running totals stay hidden until a print starts. ShowEm in
        // PrintDisplay reveals them.
        HideEm();
        return __Usual._NIL;
    }

    /// <summary>
    /// The report types as { code, description } pairs; PARepPrint finds the printed name by the
    /// code. They are the committee's elections (ZipCodes.Functions.FillElects).
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SayElects(params __Usual[] x)
    {
        return ZipCodes.Functions.FillElects();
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
        // lStartPrn guards against a second Display or Print click while a run is going. It is set
        // just before the print object is built and cleared at the end, whichever printer branch
        // was taken.
        if (lStartPrn)
        {
            return false;
        }
        if (!(bool)XValidFields())
        {
            return false;
        }
        // OpenFiles(1) opens every data file and puts the IVDCL000 file in its first index order.
        // If any file cannot be opened, the window closes and nothing is printed.
        if (!(bool)OpenFiles(1))
        {
            CloseWindow();
            return false;
        }
        lStartPrn = true;
        // The counters and progress bar stay visible after the run, because nothing here hides
        // them again. That leaves the last totals on screen.
        ShowEm();
        oCCPBDisplay.Disable();
        nReportNo = 337;
        oPrintWindow = new PARepPrint(this, "Pennsylvania Report", sOutDevice, nReportNo);
        // The calls must keep this order. InitValues passes the open files and the progress
        // controls, InitCounters passes the total labels, and InitVars passes the form values;
        // only then does StartPrinting run. Destroy follows in the same branch.
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            Send(oPrintWindow, "InitValues", oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh, ExpenseFile, oIvLogHis, ComFile, oDCPrintBar, oDCFxHelp);
            Send(oPrintWindow, "InitCounters", oDCFxReceipts, oDCFxDisb);
            // Combo boxes pass their Value, which is the code and not the displayed text. For
            // example, Committee arrives as "2". Text and number fields pass their raw Buffer.
            Send(oPrintWindow, "InitVars", oDCAmendedCBX.Checked, oDCTerminateCBX.Checked, oDCRptTypeCMB.Value, oDCYearSLE.Buffer,
                oDCElDateSLE.Buffer, oDCCountySLE.Buffer, oDCCmteIDSLE.Buffer, oDCOfficeSLE.Buffer, oDCDistrictSLE.Buffer,
                oDCPartySLE.Buffer, oDCFilerTypeCMB.Value, oDCBegBalSLE.Buffer);
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            // When the printer object is not valid, only a message naming this window's caption is
            // shown. The Display button is still re-enabled and the guard cleared below.
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }
        oCCPBDisplay.Enable();
        lStartPrn = false;
        // The result is true even when the printer object was not valid. False comes only from
        // re-entry, failed validation or files that could not be opened.
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // The start date is the text "01/01/" plus the four-digit current year, read back by CToD.
        // That relies on the active date format putting the month before the day.
        oDCDate1SLE.Buffer = CToD("01/01/" + Str2(Year(Today()), 4));
        oDCDate2SLE.Buffer = Today();
        oDCYearSLE.Buffer = Str2(Year(Today()), 4);
        oDCBegBalSLE.Buffer = 0;
        // The filer type starts on code "2", which the cover page prints as Committee.
        oDCFilerTypeCMB.Value = "2";
        // This moves the shared branch table's record pointer to the current branch record. It
        // then copies that record's _f20cid field, trimmed, into the Filer ID box.
        ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
        oDCCmteIDSLE.Buffer = Trim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid));
        return true;
    }

    /// <summary>Both report dates are required; focus moves to the first missing one.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] x)
    {
        // Only the two period dates are checked. Every other field may be left blank and is passed
        // to PARepPrint as it stands.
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
