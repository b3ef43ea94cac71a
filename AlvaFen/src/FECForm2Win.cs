/*
 * Edits one branch record's candidate and committee fields across three tab pages and writes them
 * back. XPreShow opens four tables and then calls FillControls, which loads the branch record at
 * the global record number into the tab controls and rebuilds the Tab2Affil grid from a note
 * record. SaveEdits reverses that path under a record lock, and it serializes the grid accounts
 * back into the same note format. The buttons follow a fixed order: Validate is available only
 * when cFECFileName is set, and print-messages, FEC print and upload come on only after a passing
 * base validation. PrintDisplay disables the form, gives the open tables to a print window, and
 * then re-enables the form; XWindowAxit closes the tables.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;
using RT = XSharp.RT.Functions;

public partial class FECForm2Win : FECDataWindow
{
    protected XTabControl oDCTabControl;
    protected Tab2Name oTPTAB2NAME;
    protected Tab2Comm oTPTAB2COMM;
    protected Tab2Affil oTPTAB2AFFIL;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBSave;
    protected XPushButton oCCPBCancelAbort;
    protected XProgressBar oDCPrintBar;
    /// <summary>
    /// Help text control: FillControls makes it the ParentFx of the editable fields and of both
    /// Tab2Affil inputs, and PrintDisplay and PBPrintValMsg pass it on together with oDCPrintBar.
    /// </summary>
    protected XFixedText oDCFxHelp;
    protected XPushButton oCCPBValidate;
    protected XPushButton oCCPBPrintValMsg;
    protected XPushButton oCCPBFECPrint;
    protected XPushButton oCCPBUpload;
    /// <summary>
    /// The four table handles are opened in XPreShow, handed to the print window in PrintDisplay
    /// and closed in XWindowAxit; each stays null until XPreShow reaches it, which is why
    /// XWindowAxit checks for null.
    /// </summary>
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;
    private XUseFile oIvMasSup;
    private XUseFile oIvNotpad;

    /// <summary>
    /// Passing 0 locks the form: every listed field and all four action buttons are disabled. Any
    /// other value re-enables the fields, but not the print-messages, FEC print and upload buttons;
    /// those come back only through a successful PBValidate.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // Only the first argument is read; further arguments are ignored.
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParAct, 0))
        {
            SendTo(oTPTAB2NAME.CandPrefixSLE, "Disable");
            SendTo(oTPTAB2NAME.CandFNameSLE, "Disable");
            SendTo(oTPTAB2NAME.CandLNameSLE, "Disable");
            SendTo(oTPTAB2NAME.CandSuffixSLE, "Disable");
            SendTo(oTPTAB2NAME.CandAddr1SLE, "Disable");
            SendTo(oTPTAB2NAME.CandAddr2SLE, "Disable");
            SendTo(oTPTAB2NAME.CandCitySLE, "Disable");
            SendTo(oTPTAB2NAME.CandStateSLE, "Disable");
            SendTo(oTPTAB2NAME.CandZipSLE, "Disable");
            SendTo(oTPTAB2NAME.AddrChangeCBX, "Disable");
            SendTo(oTPTAB2NAME.CandIDSLE, "Disable");
            SendTo(oTPTAB2NAME.PartySLE, "Disable");
            SendTo(oTPTAB2NAME.OfficeSLE, "Disable");
            SendTo(oTPTAB2NAME.StateSLE, "Disable");
            SendTo(oTPTAB2NAME.DistrictSLE, "Disable");
            SendTo(oTPTAB2NAME.AmendedCBX, "Disable");
            SendTo(oTPTAB2NAME.OriginalSLE, "Disable");
            SendTo(oTPTAB2NAME.AmendSeqSLE, "Disable");
            SendTo(oTPTAB2COMM.ZipSLE, "Disable");
            SendTo(oTPTAB2COMM.StateSLE, "Disable");
            SendTo(oTPTAB2COMM.CitySLE, "Disable");
            SendTo(oTPTAB2COMM.StreetSLE, "Disable");
            SendTo(oTPTAB2COMM.CmteSLE, "Disable");
            SendTo(oTPTAB2COMM.Zip2SLE, "Disable");
            SendTo(oTPTAB2COMM.State2SLE, "Disable");
            SendTo(oTPTAB2COMM.Street2SLE, "Disable");
            SendTo(oTPTAB2COMM.City2SLE, "Disable");
            SendTo(oTPTAB2COMM.Cmte2SLE, "Disable");
            SendTo(oTPTAB2COMM.YearSLE, "Disable");
            SendTo(oTPTAB2COMM.ID2SLE, "Disable");
            SendTo(oTPTAB2COMM.IDSLE, "Disable");
            oCCPBValidate.Disable();
            oCCPBPrintValMsg.Disable();
            oCCPBFECPrint.Disable();
            oCCPBUpload.Disable();
        }
        else
        {
            SendTo(oTPTAB2NAME.CandPrefixSLE, "Enable");
            SendTo(oTPTAB2NAME.CandFNameSLE, "Enable");
            SendTo(oTPTAB2NAME.CandLNameSLE, "Enable");
            SendTo(oTPTAB2NAME.CandSuffixSLE, "Enable");
            SendTo(oTPTAB2NAME.CandAddr1SLE, "Enable");
            SendTo(oTPTAB2NAME.CandAddr2SLE, "Enable");
            SendTo(oTPTAB2NAME.CandCitySLE, "Enable");
            SendTo(oTPTAB2NAME.CandStateSLE, "Enable");
            SendTo(oTPTAB2NAME.CandZipSLE, "Enable");
            SendTo(oTPTAB2NAME.AddrChangeCBX, "Enable");
            SendTo(oTPTAB2NAME.CandIDSLE, "Enable");
            SendTo(oTPTAB2NAME.PartySLE, "Enable");
            SendTo(oTPTAB2NAME.OfficeSLE, "Enable");
            SendTo(oTPTAB2NAME.StateSLE, "Enable");
            SendTo(oTPTAB2NAME.DistrictSLE, "Enable");
            SendTo(oTPTAB2NAME.AmendedCBX, "Enable");
            // Original and AmendSeq are enabled only while the amended box is checked; when it is
            // unchecked this branch leaves them as they are, so after a lock-then-unlock cycle
            // they stay disabled.
            if (__Usual.__InexactEquals(GetVar(oTPTAB2NAME.AmendedCBX, "Checked"), true))
            {
                SendTo(oTPTAB2NAME.OriginalSLE, "Enable");
                SendTo(oTPTAB2NAME.AmendSeqSLE, "Enable");
            }
            SendTo(oTPTAB2COMM.ZipSLE, "Enable");
            SendTo(oTPTAB2COMM.StateSLE, "Enable");
            SendTo(oTPTAB2COMM.CitySLE, "Enable");
            SendTo(oTPTAB2COMM.StreetSLE, "Enable");
            SendTo(oTPTAB2COMM.CmteSLE, "Enable");
            SendTo(oTPTAB2COMM.Zip2SLE, "Enable");
            SendTo(oTPTAB2COMM.State2SLE, "Enable");
            SendTo(oTPTAB2COMM.Street2SLE, "Enable");
            SendTo(oTPTAB2COMM.City2SLE, "Enable");
            SendTo(oTPTAB2COMM.Cmte2SLE, "Enable");
            SendTo(oTPTAB2COMM.YearSLE, "Enable");
            SendTo(oTPTAB2COMM.ID2SLE, "Enable");
            SendTo(oTPTAB2COMM.IDSLE, "Enable");

            // Validate needs an output file name; without one, all four buttons are forced off,
            // even if an earlier validation had enabled them.
            if (!RT.Empty(cFECFileName))
            {
                oCCPBValidate.Enable();
            }
            else
            {
                oCCPBValidate.Disable();
                oCCPBPrintValMsg.Disable();
                oCCPBFECPrint.Disable();
                oCCPBUpload.Disable();
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Copies the current branch record into the tab controls, wires up help text, and rebuilds the
    /// Tab2Affil grid; nothing is written back to any table here.
    /// </summary>
    public virtual __Usual FillControls(params __Usual[] args)
    {
        string cNotes = "";

        // BranchField reads whatever record the global branch table is on, so the table must be
        // positioned on the selected record first.
        Helpers.GLOoIVBRANCH.GoTo(Helpers.GLOnBRNRECNO);

        // The stored name is split into five parts, read here in the order prefix, first, middle,
        // last, suffix; SaveEdits joins the same five buffers back with XFECName.
        __Array aNames = Helpers.XFEC2AName((string)BranchField(FormSymbols._fcandname));

        PutVar(oTPTAB2NAME.CandPrefixSLE, "Buffer", aNames[0]);
        PutVar(oTPTAB2NAME.CandFNameSLE, "Buffer", aNames[1]);
        PutVar(oTPTAB2NAME.CandMNameSLE, "Buffer", aNames[2]);
        PutVar(oTPTAB2NAME.CandLNameSLE, "Buffer", aNames[3]);
        PutVar(oTPTAB2NAME.CandSuffixSLE, "Buffer", aNames[4]);

        PutVar(oTPTAB2NAME.CandAddr1SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fcandadr1)));
        PutVar(oTPTAB2NAME.CandAddr2SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fcandadr2)));
        PutVar(oTPTAB2NAME.CandCitySLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fcandcity)));
        PutVar(oTPTAB2NAME.CandStateSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fcandst)));
        PutVar(oTPTAB2NAME.CandZipSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fcandzip)));
        PutVar(oTPTAB2NAME.AddrChangeCBX, "Checked", false);

        PutVar(oTPTAB2NAME.StateSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._f20state)));
        PutVar(oTPTAB2NAME.DistrictSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fdistrict)));
        PutVar(oTPTAB2NAME.CandIDSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fcandid)));
        // Party is set with Ref2Buffer from the stored code rather than by a plain buffer write;
        // SaveEdits reads it back through VALUE instead of Buffer.
        SendTo(oTPTAB2NAME.PartySLE, "Ref2Buffer", BranchField(FormSymbols._fprtycode), 1);
        PutVar(oTPTAB2NAME.OfficeSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fofcdesc)));
        PutVar(oTPTAB2NAME.PrimarySLE, "Buffer", 0);
        PutVar(oTPTAB2NAME.GeneralSLE, "Buffer", 0);

        // The year comes from the global election date, not from the branch record, and is
        // formatted as a four-character string.
        PutVar(oTPTAB2COMM.YearSLE, "Buffer", RT.Str2((__Float)RT.Year(Helpers.GLOdELECTDATE), 4));
        PutVar(oTPTAB2COMM.IDSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._f20cid)));
        PutVar(oTPTAB2COMM.CmteSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._f20brn)));
        PutVar(oTPTAB2COMM.StreetSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._f20street)));
        PutVar(oTPTAB2COMM.CitySLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._f20city)));
        PutVar(oTPTAB2COMM.StateSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._f20st)));
        PutVar(oTPTAB2COMM.ZipSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._f20zip)));
        PutVar(oTPTAB2COMM.ID2SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._frelcid)));
        PutVar(oTPTAB2COMM.Cmte2SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._frelcmte)));
        PutVar(oTPTAB2COMM.Street2SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._freladdr)));
        PutVar(oTPTAB2COMM.City2SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._frelcity)));
        PutVar(oTPTAB2COMM.State2SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._frelstate)));
        PutVar(oTPTAB2COMM.Zip2SLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._frelzip)));

        // Each field gets the help control as ParentFx and, in the block below, its own tooltip
        // text as ParentMs; PartySLE receives only the ParentFx.
        PutVar(oTPTAB2NAME.CandPrefixSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandFNameSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandLNameSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandSuffixSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandAddr1SLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandAddr2SLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandCitySLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandStateSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandZipSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.AddrChangeCBX, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.StateSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.DistrictSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.CandIDSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.PartySLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2NAME.OfficeSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.YearSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.IDSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.CmteSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.StreetSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.CitySLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.StateSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.ZipSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.ID2SLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.Cmte2SLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.Street2SLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.City2SLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.State2SLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2COMM.Zip2SLE, "ParentFx", AsUsual(oDCFxHelp));

        PutVar(oTPTAB2NAME.CandPrefixSLE, "ParentMs", GetVar(oTPTAB2NAME.CandPrefixSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandFNameSLE, "ParentMs", GetVar(oTPTAB2NAME.CandFNameSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandLNameSLE, "ParentMs", GetVar(oTPTAB2NAME.CandLNameSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandSuffixSLE, "ParentMs", GetVar(oTPTAB2NAME.CandSuffixSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandAddr1SLE, "ParentMs", GetVar(oTPTAB2NAME.CandAddr1SLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandAddr2SLE, "ParentMs", GetVar(oTPTAB2NAME.CandAddr2SLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandCitySLE, "ParentMs", GetVar(oTPTAB2NAME.CandCitySLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandStateSLE, "ParentMs", GetVar(oTPTAB2NAME.CandStateSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandZipSLE, "ParentMs", GetVar(oTPTAB2NAME.CandZipSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.AddrChangeCBX, "ParentMs", GetVar(oTPTAB2NAME.AddrChangeCBX, "TooltipText"));
        PutVar(oTPTAB2NAME.StateSLE, "ParentMs", GetVar(oTPTAB2NAME.StateSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.DistrictSLE, "ParentMs", GetVar(oTPTAB2NAME.DistrictSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.CandIDSLE, "ParentMs", GetVar(oTPTAB2NAME.CandIDSLE, "TooltipText"));
        PutVar(oTPTAB2NAME.OfficeSLE, "ParentMs", GetVar(oTPTAB2NAME.OfficeSLE, "TooltipText"));
        PutVar(oTPTAB2COMM.YearSLE, "ParentMs", GetVar(oTPTAB2COMM.YearSLE, "TooltipText"));
        PutVar(oTPTAB2COMM.IDSLE, "ParentMs", GetVar(oTPTAB2COMM.IDSLE, "TooltipText"));
        PutVar(oTPTAB2COMM.CmteSLE, "ParentMs", GetVar(oTPTAB2COMM.CmteSLE, "TooltipText"));
        PutVar(oTPTAB2COMM.StreetSLE, "ParentMs", GetVar(oTPTAB2COMM.StreetSLE, "TooltipText"));
        PutVar(oTPTAB2COMM.CitySLE, "ParentMs", GetVar(oTPTAB2COMM.CitySLE, "TooltipText"));
        PutVar(oTPTAB2COMM.StateSLE, "ParentMs", GetVar(oTPTAB2COMM.StateSLE, "TooltipText"));
        PutVar(oTPTAB2COMM.ZipSLE, "ParentMs", GetVar(oTPTAB2COMM.ZipSLE, "TooltipText"));
        PutVar(oTPTAB2COMM.ID2SLE, "ParentMs", GetVar(oTPTAB2COMM.ID2SLE, "TooltipText"));
        PutVar(oTPTAB2COMM.Cmte2SLE, "ParentMs", GetVar(oTPTAB2COMM.Cmte2SLE, "TooltipText"));
        PutVar(oTPTAB2COMM.Street2SLE, "ParentMs", GetVar(oTPTAB2COMM.Street2SLE, "TooltipText"));
        PutVar(oTPTAB2COMM.City2SLE, "ParentMs", GetVar(oTPTAB2COMM.City2SLE, "TooltipText"));
        PutVar(oTPTAB2COMM.State2SLE, "ParentMs", GetVar(oTPTAB2COMM.State2SLE, "TooltipText"));
        PutVar(oTPTAB2COMM.Zip2SLE, "ParentMs", GetVar(oTPTAB2COMM.Zip2SLE, "TooltipText"));

        // XSetOffice gets the state buffer written just above plus the Office control; the Office
        // buffer is written again afterwards, so the stored description is its final value
        // whatever XSetOffice leaves in it.
        Helpers.XSetOffice((string)GetVar(oTPTAB2NAME.StateSLE, "Buffer"), "F", (XArraySLE)__Usual.ToObject(oTPTAB2NAME.OfficeSLE));
        PutVar(oTPTAB2NAME.OfficeSLE, "Buffer", Core.RTrim((string)BranchField(FormSymbols._fofcdesc)));

        PutVar(oTPTAB2AFFIL.AccSLE, "ParentFx", AsUsual(oDCFxHelp));
        PutVar(oTPTAB2AFFIL.DescSLE, "ParentFx", AsUsual(oDCFxHelp));

        // The note table is ordered here rather than in XPreShow, and the Seek below depends on
        // this FILE order.
        oIvNotpad.SetOrder("FILE");

        __Array aAffil = new __Array(new __Usual[0]);

        // The key "FF2 " equals "F" + "F2 ", the two key parts SaveEdits passes to XSaveNote. A
        // note can span several records, so consecutive records whose key fields still concatenate
        // to that key are joined, with each append trimmed on the right.
        if ((bool)oIvNotpad.Seek("FF2 ", false, false))
        {
            cNotes = Core.Space(0);

            while (__Usual.__InexactEquals(oIvNotpad.FIELDGET(FormSymbols._nkey) + oIvNotpad.FIELDGET(FormSymbols._nano), "FF2 ")
                && !(bool)oIvNotpad.EoF)
            {
                cNotes = Core.RTrim((string)((__Usual)cNotes + oIvNotpad.FIELDGET(FormSymbols._npad)));
                oIvNotpad.Skip(1);
            }

            // A saved note starts with the 10-character prefix "ADD_CMTES:", so the first account
            // begins at 1-based position 11 and each account takes 7 characters. Example:
            // "ADD_CMTES:    123     45" has length 24, so reads at 11 and 18 give 123 and 45, and
            // position 25 ends the loop.
            uint nPos = 11;

            // XClientName is given oIvMaster, so the master table is put in FILE order before the
            // lookups.
            oIvMaster.SetOrder("FILE");

            while (nPos < Core.SLen(cNotes))
            {
                uint nAccount = (uint)RT.Val(Core.SubStr3(cNotes, nPos, 7));
                // Each grid row holds the account number, the client name from the master table,
                // and an empty third column.
                RT.AAdd(aAffil, (__Usual)new __Array(new __Usual[] { nAccount, Helpers.XClientName(nAccount, oIvMaster, 5), "" }));
                nPos = checked(nPos + 7);
            }
        }

        // The grid is rebuilt even when no note was found; in that case it receives an empty
        // array.
        oTPTAB2AFFIL.BuildGrid((__Usual)aAffil);

        return __Usual._NIL;
    }

    /// <summary>
    /// Prints the validation messages with the progress bar and help control; PBValidate enables
    /// this button only after a passing validation.
    /// </summary>
    public virtual __Usual PBPrintValMsg(params __Usual[] args)
    {
        PrintValMsg(AsUsual(oDCPrintBar), AsUsual(oDCFxHelp));

        return __Usual._NIL;
    }

    /// <summary>
    /// The base validation result sets the three output buttons together: success enables print
    /// messages, FEC print and upload, and failure disables all three.
    /// </summary>
    public override __Usual PBValidate(params __Usual[] args)
    {
        if ((bool)base.PBValidate())
        {
            oCCPBPrintValMsg.Enable();
            oCCPBFECPrint.Enable();
            oCCPBUpload.Enable();
        }
        else
        {
            oCCPBPrintValMsg.Disable();
            oCCPBFECPrint.Disable();
            oCCPBUpload.Disable();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// lStartPrn blocks a second print while one is running and is cleared once the print window is
    /// destroyed. Returns false when blocked or when xValidFields fails; otherwise it returns true,
    /// even when the printer object was invalid.
    /// </summary>
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        if (lStartPrn)
        {
            return false;
        }

        if (!(bool)xValidFields())
        {
            return false;
        }

        // The report number must be set before the print window is built, because it is passed to
        // the constructor.
        nReportNo = 304;

        lStartPrn = true;

        // Fields and buttons are disabled during printing and re-enabled with 1 afterwards. That
        // re-applies the file-name rule for Validate and leaves the three output buttons off until
        // the next validation.
        EnableDisableControls(0);

        oPrintWindow = new FECForm2Print(AsUsual(this), "FEC Form 2", sOutDevice, nReportNo);

        if ((bool)SendTo(AsUsual(oPrintWindow), "IsValid"))
        {
            // InitValues must run before StartPrinting, since it hands over the four open tables,
            // the help control and the progress bar. Destroy follows the print, so the window is
            // released before the controls are unlocked.
            SendTo(AsUsual(oPrintWindow), "InitValues", AsUsual(oIvMaster), AsUsual(oIvMastr2), AsUsual(oIvMasSup), AsUsual(oIvNotpad), AsUsual(oDCFxHelp), AsUsual(oDCPrintBar));
            SendTo(AsUsual(oPrintWindow), "StartPrinting", true);
            SendTo(AsUsual(oPrintWindow), "Destroy");
        }
        else
        {
            Helpers.XNotValidPrinterObject((string)Caption);
        }

        lStartPrn = false;

        EnableDisableControls(1);

        return true;
    }

    /// <summary>
    /// Writes the control values back into the branch record and the affiliate note. The window is
    /// kept from closing and the branch record stays locked for the whole write; both are released
    /// only at the end.
    /// </summary>
    public override __Usual SaveEdits(params __Usual[] args)
    {
        byte nOfficeIdx;
        string cOffice = "";
        string cNotes = "";

        CannotCloseWindow();

        // GoTo precedes the lock and the field writes, so BranchPut changes the same record
        // FillControls loaded.
        Helpers.GLOoIVBRANCH.GoTo(Helpers.GLOnBRNRECNO);
        Helpers.GLOoIVBRANCH.RecLock(Helpers.GLOnBRNRECNO);

        BranchPut(FormSymbols._f20cid, GetVar(oTPTAB2COMM.IDSLE, "Buffer"));

        BranchPut(FormSymbols._fcandname, Helpers.XFECName(
            (string)GetVar(oTPTAB2NAME.CandPrefixSLE, "Buffer"),
            (string)GetVar(oTPTAB2NAME.CandFNameSLE, "Buffer"),
            (string)GetVar(oTPTAB2NAME.CandMNameSLE, "Buffer"),
            (string)GetVar(oTPTAB2NAME.CandLNameSLE, "Buffer"),
            (string)GetVar(oTPTAB2NAME.CandSuffixSLE, "Buffer"),
            38));

        BranchPut(FormSymbols._fcandadr1, GetVar(oTPTAB2NAME.CandAddr1SLE, "Buffer"));
        BranchPut(FormSymbols._fcandadr2, GetVar(oTPTAB2NAME.CandAddr2SLE, "Buffer"));
        BranchPut(FormSymbols._fcandcity, GetVar(oTPTAB2NAME.CandCitySLE, "Buffer"));
        BranchPut(FormSymbols._fcandst, GetVar(oTPTAB2NAME.CandStateSLE, "Buffer"));
        BranchPut(FormSymbols._fcandzip, GetVar(oTPTAB2NAME.CandZipSLE, "Buffer"));
        BranchPut(FormSymbols._fcandid, GetVar(oTPTAB2NAME.CandIDSLE, "Buffer"));
        // Party is read through VALUE, the counterpart of the Ref2Buffer call in FillControls.
        BranchPut(FormSymbols._fprtycode, GetVar(oTPTAB2NAME.PartySLE, "VALUE"));

        // ArrayIdx is 1-based, with 0 meaning no entry, so row nOfficeIdx - 1 of RefArray is used
        // and its first column is stored as the office code; with 0 the code is blanked. The
        // description is stored separately, from the buffer text.
        nOfficeIdx = (byte)GetVar(oTPTAB2NAME.OfficeSLE, "ArrayIdx");
        if (nOfficeIdx > 0)
        {
            cOffice = (string)((__Array)__Usual.ToObject(GetVar(oTPTAB2NAME.OfficeSLE, "RefArray")))[nOfficeIdx - 1, 0];
        }
        else
        {
            cOffice = Core.Space(0);
        }

        BranchPut(FormSymbols._fofccode, cOffice);
        BranchPut(FormSymbols._fofcdesc, GetVar(oTPTAB2NAME.OfficeSLE, "Buffer"));
        BranchPut(FormSymbols._f20state, GetVar(oTPTAB2NAME.StateSLE, "Buffer"));
        // District is normalized to two digits: "7" gives Val 7, Str2 " 7", LTrim "7" and PadL
        // "07", and an empty buffer gives "00".
        BranchPut(FormSymbols._fdistrict, RT.PadL(Core.LTrim(RT.Str2((__Float)RT.Val((string)GetVar(oTPTAB2NAME.DistrictSLE, "Buffer")), 2)), 2, "0"));

        BranchPut(FormSymbols._f20street, GetVar(oTPTAB2COMM.StreetSLE, "Buffer"));
        BranchPut(FormSymbols._f20city, GetVar(oTPTAB2COMM.CitySLE, "Buffer"));
        BranchPut(FormSymbols._f20st, GetVar(oTPTAB2COMM.StateSLE, "Buffer"));
        BranchPut(FormSymbols._f20zip, GetVar(oTPTAB2COMM.ZipSLE, "Buffer"));
        BranchPut(FormSymbols._frelcid, GetVar(oTPTAB2COMM.ID2SLE, "Buffer"));
        BranchPut(FormSymbols._frelcmte, GetVar(oTPTAB2COMM.Cmte2SLE, "Buffer"));
        BranchPut(FormSymbols._freladdr, GetVar(oTPTAB2COMM.Street2SLE, "Buffer"));
        BranchPut(FormSymbols._frelcity, GetVar(oTPTAB2COMM.City2SLE, "Buffer"));
        BranchPut(FormSymbols._frelstate, GetVar(oTPTAB2COMM.State2SLE, "Buffer"));
        BranchPut(FormSymbols._frelzip, GetVar(oTPTAB2COMM.Zip2SLE, "Buffer"));

        // Rebuilds the note in the format FillControls parses: the prefix followed by every grid
        // account as a right-aligned 7-character number, read from the grid server's top to its
        // end.
        cNotes = "ADD_CMTES:";

        __Usual oServer = GetVar(oTPTAB2AFFIL.bGridBrowser, "Server");
        SendTo(oServer, "GoTop");
        while (!(bool)GetVar(oServer, "Eof"))
        {
            cNotes += RT.Str2((__Float)SendTo(oServer, "FIELDGET", FormSymbols._bano), 7);
            SendTo(oServer, "Skip", 1);
        }

        // The prefix alone is 10 characters and one account brings the length to 17, so a note
        // with no accounts is saved as an empty string instead of a bare prefix.
        if (Core.SLen(cNotes) < 17)
        {
            cNotes = Core.Space(0);
        }

        Helpers.XSaveNote("F", "F2 ", Core.RTrim(cNotes), oIvNotpad);

        // Unlock and commit come last, after the note is saved, and CanCloseWindow undoes the
        // earlier CannotCloseWindow.
        Helpers.GLOoIVBRANCH.RecUnLockCommit(Helpers.GLOnBRNRECNO);
        CanCloseWindow();

        return true;
    }

    /// <summary>
    /// Opens the four tables and returns false at the first one that does not open, so FillControls
    /// and the enable step run only when all four are open. Tables opened before a failure stay
    /// assigned, and XWindowAxit's null checks close them.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);

        if (!(bool)oIvMaster.Used)
        {
            return false;
        }

        oIvMaster.SetOrder("FILE");

        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);

        if (!(bool)oIvMastr2.Used)
        {
            return false;
        }

        oIvMastr2.SetOrder("FILE");

        oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);

        if (!(bool)oIvMasSup.Used)
        {
            return false;
        }

        oIvMasSup.SetOrder("FILE");

        oIvNotpad = new XUseFile("NOTE", "NOTE", true, false, 7);

        if (!(bool)oIvNotpad.Used)
        {
            return false;
        }

        // Controls are filled first, then enabled with the file-name rule applied, and focus goes
        // to the prefix field.
        FillControls();

        EnableDisableControls(1);

        SendTo(oTPTAB2NAME.CandPrefixSLE, "SetFocus");

        return true;
    }

    /// <summary>
    /// Hook for PrintDisplay's field check; this version accepts everything, so only the lStartPrn
    /// guard can stop a print here.
    /// </summary>
    public virtual __Usual xValidFields(params __Usual[] args)
    {
        return true;
    }

    /// <summary>
    /// Closes whichever tables XPreShow assigned; the null checks cover a window whose XPreShow
    /// stopped early.
    /// </summary>
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }

        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }

        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }

        if (oIvNotpad != null)
        {
            oIvNotpad.Close();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The tab pages are exposed as usual values for late-bound access.
    /// </summary>
    public virtual __Usual Tab2Affil
    {
        get { return AsUsual(oTPTAB2AFFIL); }
    }

    public virtual __Usual Tab2Comm
    {
        get { return AsUsual(oTPTAB2COMM); }
    }

    public virtual __Usual Tab2Name
    {
        get { return AsUsual(oTPTAB2NAME); }
    }

    /// <summary>
    /// Wraps an object as __Usual so it can be passed to the late-bound helpers below.
    /// </summary>
    private static __Usual AsUsual(object value)
    {
        return new __Usual(value);
    }

    /// <summary>
    /// Calls a method by name, resolved at run time; every control message in this class goes
    /// through this helper.
    /// </summary>
    private static __Usual SendTo(__Usual target, string method, params __Usual[] args)
    {
        return RT.__InternalSend(target, method, args);
    }

    /// <summary>
    /// GetVar and PutVar read and write a named instance variable or property on the object inside
    /// the usual, again resolved by name at run time.
    /// </summary>
    private static __Usual GetVar(__Usual target, string name)
    {
        return RT.IVarGet(__Usual.ToObject(target), name);
    }

    private static void PutVar(__Usual target, string name, __Usual value)
    {
        RT.IVarPut(__Usual.ToObject(target), name, value);
    }

    /// <summary>
    /// Both branch helpers act on the current record of the global branch table, so callers must
    /// GoTo the selected record first, as FillControls and SaveEdits do.
    /// </summary>
    private static __Usual BranchField(__Usual field)
    {
        return Helpers.GLOoIVBRANCH.FIELDGET(field);
    }

    private static void BranchPut(__Usual field, __Usual value)
    {
        Helpers.GLOoIVBRANCH.FIELDPUT(field, value);
    }
}
