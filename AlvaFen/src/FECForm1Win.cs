// FEC Form 1 (Statement of Organization) entry window, opened by the menu command LoadFECForm1Win.
// No file of the program holds it; it is written from its callers and the files beside it: the
// FECFORM1WIN_ and TABFORM1_..TABFORM7_ ids (FecForm1ControlIds), the seven pages TabForm1..
// TabForm7, FECForm1Print (which reads the pages through this window as TabForm1..TabForm7 and
// sets FECFileName) and FECForm1MWin, the Form 1M window built the same way.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using Ids = AlvaFen.FecForm1ControlIds;

public class FECForm1Win : FECDataWindow
{
    /// <summary>
    /// The tab control hosts the seven pages below, which are created once in the constructor and
    /// kept for the window's lifetime.
    /// </summary>
    protected XTabControl oDCTabControl1;
    protected TabForm1 oTPTABFORM1;
    protected TabForm2 oTPTABFORM2;
    protected TabForm3 oTPTABFORM3;
    protected TabForm4 oTPTABFORM4;
    protected TabForm5 oTPTABFORM5;
    protected TabForm6 oTPTABFORM6;
    protected TabForm7 oTPTABFORM7;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBSave;
    protected XPushButton oCCPBCancelAbort;
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCFxHelp;
    protected XPushButton oCCPBValidate;
    protected XPushButton oCCPBPrintValMsg;
    protected XPushButton oCCPBFECPrint;
    protected XPushButton oCCPBUpload;
    /// <summary>
    /// The five tables are opened in XPreShow, handed to FECForm1Print in PrintDisplay and closed
    /// in XWindowAxit. Any table not reached before an open failure stays null.
    /// </summary>
    protected XUseFile oIvBranch;
    protected XUseFile oIvNotpad;
    protected XUseFile oIvMaster;
    protected XUseFile oIvMastr2;
    protected XUseFile oIvMasSup;

    /// <summary>
    /// Each of these returns the page or control object built in the constructor, typed as __Usual
    /// so that late-bound callers can read its fields.
    /// </summary>
    public virtual __Usual TabForm1 => oTPTABFORM1;
    public virtual __Usual TabForm2 => oTPTABFORM2;
    public virtual __Usual TabForm3 => oTPTABFORM3;
    public virtual __Usual TabForm4 => oTPTABFORM4;
    public virtual __Usual TabForm5 => oTPTABFORM5;
    public virtual __Usual TabForm6 => oTPTABFORM6;
    public virtual __Usual TabForm7 => oTPTABFORM7;
    public virtual __Usual FxHelp => oDCFxHelp;
    public virtual __Usual PrintBar => oDCPrintBar;

    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECForm1Win(params __Usual[] args) : base(args)
    {
        // Controls are stacked from top to bottom: the progress bar at y 10, the help text at y
        // 34, then the tab control from y 60 to 480. This leaves the row at y 490 free for the
        // buttons.
        oDCPrintBar = new XProgressBar(this, Ids.FECFORM1WIN_PRINTBAR, new Point(10, 10), new Dimension(680, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, Ids.FECFORM1WIN_FXHELP, new Point(10, 34), new Dimension(680, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCTabControl1 = new XTabControl(this, Ids.FECFORM1WIN_TABCONTROL1, new Point(10, 60), new Dimension(680, 420));
        oDCTabControl1.HyperLabel = new HyperLabel(new __Symbol("TabControl1"), "Tab Control1");
        // Each page is built with this window as its owner and then appended. Append order fixes
        // the tab order, from Committee through Banks.
        oTPTABFORM1 = new TabForm1(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABFORM1"), "Committee", oTPTABFORM1, 0);
        oTPTABFORM2 = new TabForm2(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABFORM2"), "Type", oTPTABFORM2, 0);
        oTPTABFORM3 = new TabForm3(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABFORM3"), "Affiliated", oTPTABFORM3, 0);
        oTPTABFORM4 = new TabForm4(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABFORM4"), "Connected", oTPTABFORM4, 0);
        oTPTABFORM5 = new TabForm5(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABFORM5"), "Custodian", oTPTABFORM5, 0);
        oTPTABFORM6 = new TabForm6(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABFORM6"), "Treasurer", oTPTABFORM6, 0);
        oTPTABFORM7 = new TabForm7(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABFORM7"), "Banks", oTPTABFORM7, 0);
        // The last argument is a slot number, not an id, so reordering these calls does not move a
        // button; changing the number does.
        oCCPBDisplay = MakeButton(Ids.FECFORM1WIN_PBDISPLAY, "PBDisplay", "Display", 0);
        oCCPBSave = MakeButton(Ids.FECFORM1WIN_PBSAVE, "PBSave", "Save", 1);
        oCCPBCancelAbort = MakeButton(Ids.FECFORM1WIN_PBCANCELABORT, "PBCancelAbort", "Cancel", 2);
        oCCPBValidate = MakeButton(Ids.FECFORM1WIN_PBVALIDATE, "PBValidate", "Validate", 3);
        oCCPBPrintValMsg = MakeButton(Ids.FECFORM1WIN_PBPRINTVALMSG, "PBPrintValMsg", "Print Messages", 4);
        oCCPBFECPrint = MakeButton(Ids.FECFORM1WIN_PBFECPRINT, "PBFECPrint", "FEC Print", 5);
        oCCPBUpload = MakeButton(Ids.FECFORM1WIN_PBUPLOAD, "PBUpload", "Upload", 6);
        Caption = "FEC Form 1";
        Size = new Dimension(720, 600);
        // PostInit runs last so that it sees every control and page already created.
        __PlainLayout();
        PostInit(args);
    }

    private XPushButton MakeButton(int nID, string cName, string cCaption, int nPos)
    {
        // Buttons are laid out 98 pixels apart from x 10. For example, slot 6 (Upload) starts at
        // 10 + 6 * 98 = 608 and, at width 94, ends at 702, inside the 720-wide window.
        XPushButton oButton = new XPushButton(this, nID, new Point(10 + nPos * 98, 490), new Dimension(94, 26), cCaption);
        oButton.HyperLabel = new HyperLabel(new __Symbol(cName), cCaption);
        return oButton;
    }

    /// <summary>Only a first argument of 1 enables the buttons that need a filled form.</summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        // A missing or empty argument list yields NIL, which does not equal 1, so calling this
        // with no argument disables the buttons.
        __Usual nParAct = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oCCPBDisplay.Enable();
            oCCPBSave.Enable();
            oCCPBValidate.Enable();
        }
        else
        {
            oCCPBDisplay.Disable();
            oCCPBSave.Disable();
            oCCPBValidate.Disable();
        }
        // These three are enabled only by a successful PBValidate.
        oCCPBPrintValMsg.Disable();
        oCCPBFECPrint.Disable();
        oCCPBUpload.Disable();
        return __Usual._NIL;
    }

    /// <summary>
    /// The committee's name, address and FEC ID, its treasurer and assistant treasurer come from
    /// its IVBRANCH record (as Form 1M and the committee setup read them); the statement is dated
    /// today; the affiliated committees and the banks start as empty lists.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(params __Usual[] x)
    {
        // Every FIELDGET below, including those in FillPerson, reads whichever IVBRANCH record
        // this positions to. This must therefore come first, and IVBRANCH must already be open.
        oIvBranch.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
        IVarPut(__Usual.ToObject(oTPTABFORM1.DateSLE), "Buffer", Today());
        IVarPut(__Usual.ToObject(oTPTABFORM1.SubDateSLE), "Buffer", Today());
        // The same branch record feeds both the treasurer (T) and the assistant treasurer (A)
        // controls on the Treasurer page.
        FillPerson(oTPTABFORM6, "T", FormSymbols._ftreas, FormSymbols._ftaddr, FormSymbols._ftcity, FormSymbols._ftstate, FormSymbols._ftzip, FormSymbols._ftphone);
        FillPerson(oTPTABFORM6, "A", FormSymbols._fatreas, FormSymbols._faaddr, FormSymbols._facity, FormSymbols._fastate, FormSymbols._fazip, FormSymbols._faphone);
        // Empty arrays give the Connected and Banks grids no rows.
        oTPTABFORM4.BuildGrid(new __Array());
        oTPTABFORM7.BuildGrid(new __Array());
        IVarPut(__Usual.ToObject(oTPTABFORM1.NameFx), "Buffer", RTrim((string)oIvBranch.FIELDGET(FormSymbols._f20brn)));
        IVarPut(__Usual.ToObject(oTPTABFORM1.StreetSLE), "Buffer", RTrim((string)oIvBranch.FIELDGET(FormSymbols._f20street)));
        IVarPut(__Usual.ToObject(oTPTABFORM1.CitySLE), "Buffer", RTrim((string)oIvBranch.FIELDGET(FormSymbols._f20city)));
        IVarPut(__Usual.ToObject(oTPTABFORM1.StateSLE), "Buffer", RTrim((string)oIvBranch.FIELDGET(FormSymbols._f20st)));
        IVarPut(__Usual.ToObject(oTPTABFORM1.ZipSLE), "Buffer", RTrim((string)oIvBranch.FIELDGET(FormSymbols._f20zip)));
        IVarPut(__Usual.ToObject(oTPTABFORM1.FECIDSLE), "Buffer", RTrim((string)oIvBranch.FIELDGET(FormSymbols._f20cid)));
        // This always returns true, so XPreShow always goes on to enable the controls once the
        // tables are open.
        return true;
    }

    /// <summary>The name (Last^First^Middle^Prefix^Suffix), address and phone of the branch record into the page's cPrefix… fields.</summary>
    private void FillPerson(object oPage, string cPrefix, __Symbol symName, __Symbol symAddr, __Symbol symCity, __Symbol symState, __Symbol symZip, __Symbol symPhone)
    {
        // The stored name is split into five parts, which fill the prefix, first, middle, last and
        // suffix controls in that order.
        __Array aName = ZipCodes.Functions.XFEC2AName(RTrim((string)oIvBranch.FIELDGET(symName)));
        // Controls are looked up by name at run time, so the page must have fields named cPrefix
        // followed by each suffix. A missing name fails only when this runs.
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "PrefixSLE")), "Buffer", aName[0]);
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "FNameSLE")), "Buffer", aName[1]);
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "MNameSLE")), "Buffer", aName[2]);
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "LNameSLE")), "Buffer", aName[3]);
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "SuffixSLE")), "Buffer", aName[4]);
        // Any prefix other than "T" reads the A address control.
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix == "T" ? "TAddressSLE" : "AAddressSLE")), "Buffer", RTrim((string)oIvBranch.FIELDGET(symAddr)));
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "CitySLE")), "Buffer", RTrim((string)oIvBranch.FIELDGET(symCity)));
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "StateSLE")), "Buffer", RTrim((string)oIvBranch.FIELDGET(symState)));
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "ZipSLE")), "Buffer", RTrim((string)oIvBranch.FIELDGET(symZip)));
        IVarPut(__Usual.ToObject(IVarGet(oPage, cPrefix + "PhoneSLE")), "Buffer", RTrim((string)oIvBranch.FIELDGET(symPhone)));
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBPrintValMsg(params __Usual[] x)
    {
        // Validation messages are printed using the same progress bar and help line that form
        // printing uses.
        PrintValMsg(oDCPrintBar, oDCFxHelp);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBValidate(params __Usual[] x)
    {
        // The three output buttons follow the result of every validation, so a failed
        // re-validation turns them off again.
        if ((bool)base.PBValidate())
        {
            oCCPBPrintValMsg.Enable(); oCCPBFECPrint.Enable(); oCCPBUpload.Enable();
        }
        else
        {
            oCCPBPrintValMsg.Disable(); oCCPBFECPrint.Disable(); oCCPBUpload.Disable();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] x)
    {
        // lStartPrn blocks a second print while one is running; in that case this returns false
        // and leaves the controls as they are.
        if ((bool)lStartPrn)
        {
            return false;
        }
        nReportNo = 302;
        lStartPrn = true;
        // Controls are disabled during printing. Afterwards EnableDisableControls(1) restores
        // Display, Save and Validate, but leaves the three output buttons off until the next
        // validation.
        EnableDisableControls(0);
        // The report number and output device are passed to FECForm1Print, which this window
        // creates anew for each print and destroys after StartPrinting.
        oPrintWindow = new FECForm1Print(this, "FEC Form 1", sOutDevice, nReportNo);
        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            // The print window receives this window's open tables and its progress and help
            // controls rather than opening its own.
            Send(oPrintWindow, "InitValues", oIvBranch, oIvNotpad, oIvMaster, oIvMastr2, oIvMasSup, oDCFxHelp, oDCPrintBar);
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
        {
            // An invalid printer object is reported, and the flag and controls are still reset
            // below. The method returns true in both cases.
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }
        lStartPrn = false;
        EnableDisableControls(1);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // The tables are opened in a fixed order, and the method returns false at the first one
        // that fails. Tables already opened stay open until XWindowAxit closes them.
        oIvBranch = new XUseFile("IVBRANCH", "", true, false, 7);
        if (!(bool)oIvBranch.Used)
        {
            return false;
        }
        oIvNotpad = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!(bool)oIvNotpad.Used)
        {
            return false;
        }
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!(bool)oIvMaster.Used)
        {
            return false;
        }
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
        if (!(bool)oIvMastr2.Used)
        {
            return false;
        }
        oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
        if (!(bool)oIvMasSup.Used)
        {
            return false;
        }
        // FillControls is called only after all five tables have opened, because it reads from
        // IVBRANCH.
        if (!(bool)FillControls())
        {
            return false;
        }
        EnableDisableControls(1);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        // Each table is closed only if it was created, since XPreShow may have stopped before
        // reaching it.
        if (oIvBranch != null) oIvBranch.Close();
        if (oIvNotpad != null) oIvNotpad.Close();
        if (oIvMaster != null) oIvMaster.Close();
        if (oIvMastr2 != null) oIvMastr2.Close();
        if (oIvMasSup != null) oIvMasSup.Close();
        return __Usual._NIL;
    }
}
