/*
 * Loads a tabbed settings dialog from two shared data servers and writes the edited values back.
 * FillControls cuts fixed-position slices out of text fields into checkboxes and edit buffers.
 * SaveEdits rebuilds each field by padding every value to the same width and joining the pieces in
 * the same order, so the offsets used for reading and the widths used for writing must change
 * together. XPreShow runs a password check before filling the dialog. SaveEdits locks the first
 * record of each server, writes it, unlocks it, and copies several settings into App globals that
 * other code reads.
 */
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using App = ZipCodes.Functions;

public partial class SetGeneral : XDataWindow
{
    /// <summary>
    /// Save button; EnableDisableControls turns it on and off together with the census checkbox.
    /// </summary>
    protected XPushButton oCCPBSAVE;
    protected XPushButton oCCPBCANCEL;
    /// <summary>
    /// Tab control that hosts the five tab pages held in the fields below; the TabGeneral and
    /// TabPolitical properties look pages up in it by name.
    /// </summary>
    protected XTabControl oDCTabControl;
    /// <summary>
    /// The tab page fields are the only route FillControls and SaveEdits use to reach the edit and
    /// checkbox controls, which are read and written late-bound by name.
    /// </summary>
    protected TabGeneral oTPTABGENERAL;
    protected TabSrchMrg oTPTABSRCHMRG;
    protected TabPolitical oTPTABPOLITICAL;
    protected TabMaster oTPTABMASTER;
    protected TabBackup oTPTABBACKUP;
    /// <summary>
    /// Status text that SaveEdits sets before each save step, so the label shows the last step
    /// reached.
    /// </summary>
    protected XFixedText oDCFxHelp;

    /// <summary>
    /// Reads an instance variable of a control by name through the late-bound runtime, for example
    /// "Checked", "Buffer" or "Value".
    /// </summary>
    private static XSharp.__Usual GetVar(XSharp.__Usual control, string name)
    {
        return RT.IVarGet(XSharp.__Usual.ToObject(control), name);
    }

    /// <summary>
    /// Writes an instance variable of a control by name; it is the counterpart of GetVar and is
    /// used for every control FillControls sets.
    /// </summary>
    private static void PutVar(XSharp.__Usual control, string name, XSharp.__Usual value)
    {
        RT.IVarPut(XSharp.__Usual.ToObject(control), name, value);
    }

    /// <summary>
    /// Returns a control's "Buffer" as a string so string functions such as LTrim and AllTrim can
    /// be applied before padding.
    /// </summary>
    private static string BufferText(XSharp.__Usual control)
    {
        return (string)GetVar(control, "Buffer");
    }

    /// <summary>
    /// Reads a server field and casts it to string; every fixed-layout field is sliced with SubStr
    /// from the result.
    /// </summary>
    private static string FieldText(DataServer server, XSharp.__Usual field)
    {
        return (string)server.FIELDGET(field);
    }

    /// <summary>
    /// Switches the census checkbox and the save button together. A first argument that compares
    /// inexactly equal to 0 disables both, and any other value enables both. If no argument is
    /// passed, NIL is compared.
    /// </summary>
    public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] x)
    {
        XSharp.__Usual nParAct = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        if (XSharp.__Usual.__InexactEquals(nParAct, 0))
        {
            RT.Send(oTPTABGENERAL.CensusCBX, "Disable");
            oCCPBSAVE.Disable();
        }
        else
        {
            RT.Send(oTPTABGENERAL.CensusCBX, "Enable");
            oCCPBSAVE.Enable();
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Copies stored settings into the controls. Each text field is a packed record: flags are
    /// single "Y" characters at fixed 1-based positions, text slots are fixed-width and
    /// right-trimmed, and numbers and dates are converted from their text form. The positions read
    /// here must match the widths SaveEdits writes.
    /// </summary>
    public virtual XSharp.__Usual FillControls(params XSharp.__Usual[] x)
    {
        ((DataServer)App.GLOoIVOPERID).GoTo(App.GLOnUSERRECN);
        DataServer oIvSystem = (DataServer)App.GLOoIVSYSTEM;
        DataServer oIvSetSys = (DataServer)App.GLOoIVSETSYS;

        // Positions 7, 8 and 9 of the uservars field hold three flags. SaveEdits keeps positions
        // 1–6 as stored and rewrites only these three.
        PutVar(oTPTABGENERAL.F3ScrollCBX, "Checked", Core.SubStr3(FieldText(oIvSystem, SymbolTable._fuservars), 7, 1) == "Y");
        PutVar(oTPTABGENERAL.AllCmteCBX, "Checked", Core.SubStr3(FieldText(oIvSystem, SymbolTable._fuservars), 8, 1) == "Y");
        PutVar(oTPTABGENERAL.DupIndexCBX, "Checked", Core.SubStr3(FieldText(oIvSystem, SymbolTable._fuservars), 9, 1) == "Y");
        // Unlike the other flags, census is the whole field compared with "Y", not a single sliced
        // character.
        PutVar(oTPTABGENERAL.CensusCBX, "Checked", oIvSetSys.FIELDGET(SymbolTable._fcensus) == "Y");

        // The phone description field is four 15-character slots at positions 1, 16, 31 and 46.
        // Only the first three are loaded; the fourth edit is always set to "Fax", and SaveEdits
        // writes that buffer back into slot four.
        PutVar(oTPTABGENERAL.Ph1DescSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._ftphones), 1, 15)));
        PutVar(oTPTABGENERAL.Ph2DescSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._ftphones), 16, 15)));
        PutVar(oTPTABGENERAL.Ph3DescSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._ftphones), 31, 15)));
        PutVar(oTPTABGENERAL.Ph4DescSLE, "Buffer", "Fax");

        PutVar(oTPTABGENERAL.Pt1DescSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpphones), 1, 15)));
        PutVar(oTPTABGENERAL.Pt2DescSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpphones), 16, 15)));
        PutVar(oTPTABGENERAL.Pt3DescSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpphones), 31, 15)));
        PutVar(oTPTABGENERAL.Pt4DescSLE, "Buffer", "Fax");

        // The udfclnt field layout is: label 1–15, greeting 16, spouse 17, no-last-name 18,
        // disregard 19, two-character length 20–21, leading zero 22, and flags 23–28. SaveEdits
        // assembles it in exactly this order.
        PutVar(oTPTABGENERAL.SSNLabelSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 1, 15)));
        // Val turns the two characters at 20–21 into a number, so " 9" puts 9 in the buffer.
        // SaveEdits later reads that buffer back as a float.
        PutVar(oTPTABGENERAL.SSNLenSLE, "Buffer", RT.Val(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 20, 2)));
        PutVar(oTPTABGENERAL.LeadingZeroCBX, "Checked", RT.__StringEquals(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 22, 1), "Y"));
        // When the stored label slot is blank, the edit shows the current global label
        // App.GLOcSSNLABEL instead.
        if (RT.Empty(GetVar(oTPTABGENERAL.SSNLabelSLE, "Buffer")))
        {
            PutVar(oTPTABGENERAL.SSNLabelSLE, "Buffer", App.GLOcSSNLABEL);
        }

        // These flags go to two different tabs but all come from the same udfclnt field.
        PutVar(oTPTABSRCHMRG.EnvGreetingCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 16, 1) == "Y");
        PutVar(oTPTABSRCHMRG.EnvSpouseCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 17, 1) == "Y");
        PutVar(oTPTABGENERAL.NoLastNameCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 18, 1) == "Y");
        PutVar(oTPTABGENERAL.DisregardCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 19, 1) == "Y");
        PutVar(oTPTABSRCHMRG.MergeSummarizeCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 23, 1) == "Y");
        PutVar(oTPTABSRCHMRG.PctCatSearchCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 24, 1) == "Y");
        PutVar(oTPTABGENERAL.BatchCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 25, 1) == "Y");
        PutVar(oTPTABGENERAL.CountyWarnCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 26, 1) == "Y");
        PutVar(oTPTABGENERAL.CountyDisplayCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 27, 1) == "Y");
        PutVar(oTPTABGENERAL.LocIndexCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fudfclnt), 28, 1) == "Y");
        // The setboard field holds the threshold right-aligned in 1–8, a flag at 9, filler at
        // 10–20 and the location label at 21–40.
        PutVar(oTPTABGENERAL.LocLabelSLE, "Buffer", Core.AllTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fsetboard), 21, 20)));
        // The threshold is stored right-aligned; LTrim removes the leading pad, so "     250"
        // shows as "250".
        PutVar(oTPTABPOLITICAL.ThresholdSLE, "Buffer", Core.LTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fsetboard), 1, 8)));
        PutVar(oTPTABPOLITICAL.DEPCBX, "Checked", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fsetboard), 9, 1) == "Y");

        // The preclnt field holds 10-character slots at 1, 21, 31, 41 and 51, an 8-character date
        // at 61 and a 5-character code at 69. Positions 11–20 are not shown in any control;
        // SaveEdits carries them over unchanged.
        PutVar(oTPTABPOLITICAL.PctCaptainSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 1, 10)));
        // The election code is set through "Value" and is not trimmed, while the other edits use
        // "Buffer". SaveEdits also reads it through "Value".
        PutVar(oTPTABPOLITICAL.ElectionSLE, "Value", Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 69, 5));
        PutVar(oTPTABPOLITICAL.RequestSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 21, 10)));
        PutVar(oTPTABPOLITICAL.MailSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 31, 10)));
        PutVar(oTPTABPOLITICAL.ReturnSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 41, 10)));
        PutVar(oTPTABPOLITICAL.EarlySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 51, 10)));
        // SToD converts the 8-character date text at 61–68 into a date. SaveEdits writes it back
        // with DToS, which gives the same 8-character form.
        PutVar(oTPTABPOLITICAL.ElectionDateSLE, "Buffer", RT.SToD(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 61, 8)));

        // Each of the 24 election fields holds a 5-character code followed by a description from
        // position 6 onward. This block loads the codes, and the next block loads the descriptions
        // from the same fields.
        PutVar(oTPTABMASTER.ElCode1SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe1), 1, 5)));
        PutVar(oTPTABMASTER.ElCode2SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe2), 1, 5)));
        PutVar(oTPTABMASTER.ElCode3SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe3), 1, 5)));
        PutVar(oTPTABMASTER.ElCode4SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe4), 1, 5)));
        PutVar(oTPTABMASTER.ElCode5SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe5), 1, 5)));
        PutVar(oTPTABMASTER.ElCode6SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe6), 1, 5)));
        PutVar(oTPTABMASTER.ElCode7SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe7), 1, 5)));
        PutVar(oTPTABMASTER.ElCode8SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe8), 1, 5)));
        PutVar(oTPTABMASTER.ElCode9SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe9), 1, 5)));
        PutVar(oTPTABMASTER.ElCode10SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe10), 1, 5)));
        PutVar(oTPTABMASTER.ElCode11SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe11), 1, 5)));
        PutVar(oTPTABMASTER.ElCode12SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe12), 1, 5)));
        PutVar(oTPTABMASTER.ElCode13SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe13), 1, 5)));
        PutVar(oTPTABMASTER.ElCode14SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe14), 1, 5)));
        PutVar(oTPTABMASTER.ElCode15SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe15), 1, 5)));
        PutVar(oTPTABMASTER.ElCode16SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe16), 1, 5)));
        PutVar(oTPTABMASTER.ElCode17SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe17), 1, 5)));
        PutVar(oTPTABMASTER.ElCode18SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe18), 1, 5)));
        PutVar(oTPTABMASTER.ElCode19SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe19), 1, 5)));
        PutVar(oTPTABMASTER.ElCode20SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe20), 1, 5)));
        PutVar(oTPTABMASTER.ElCode21SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe21), 1, 5)));
        PutVar(oTPTABMASTER.ElCode22SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe22), 1, 5)));
        PutVar(oTPTABMASTER.ElCode23SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe23), 1, 5)));
        PutVar(oTPTABMASTER.ElCode24SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dfe24), 1, 5)));

        // SubStr2 from position 6 takes the rest of the field, so the description is limited only
        // by the field length. SaveEdits appends the description without padding.
        PutVar(oTPTABMASTER.ElDesc1SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe1), 6)));
        PutVar(oTPTABMASTER.ElDesc2SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe2), 6)));
        PutVar(oTPTABMASTER.ElDesc3SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe3), 6)));
        PutVar(oTPTABMASTER.ElDesc4SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe4), 6)));
        PutVar(oTPTABMASTER.ElDesc5SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe5), 6)));
        PutVar(oTPTABMASTER.ElDesc6SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe6), 6)));
        PutVar(oTPTABMASTER.ElDesc7SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe7), 6)));
        PutVar(oTPTABMASTER.ElDesc8SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe8), 6)));
        PutVar(oTPTABMASTER.ElDesc9SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe9), 6)));
        PutVar(oTPTABMASTER.ElDesc10SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe10), 6)));
        PutVar(oTPTABMASTER.ElDesc11SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe11), 6)));
        PutVar(oTPTABMASTER.ElDesc12SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe12), 6)));
        PutVar(oTPTABMASTER.ElDesc13SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe13), 6)));
        PutVar(oTPTABMASTER.ElDesc14SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe14), 6)));
        PutVar(oTPTABMASTER.ElDesc15SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe15), 6)));
        PutVar(oTPTABMASTER.ElDesc16SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe16), 6)));
        PutVar(oTPTABMASTER.ElDesc17SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe17), 6)));
        PutVar(oTPTABMASTER.ElDesc18SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe18), 6)));
        PutVar(oTPTABMASTER.ElDesc19SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe19), 6)));
        PutVar(oTPTABMASTER.ElDesc20SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe20), 6)));
        PutVar(oTPTABMASTER.ElDesc21SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe21), 6)));
        PutVar(oTPTABMASTER.ElDesc22SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe22), 6)));
        PutVar(oTPTABMASTER.ElDesc23SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe23), 6)));
        PutVar(oTPTABMASTER.ElDesc24SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dfe24), 6)));

        // Polling question fields use the same layout as the election fields: a 5-character code,
        // then a description from position 6.
        PutVar(oTPTABMASTER.PollCode1SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq1), 1, 5)));
        PutVar(oTPTABMASTER.PollCode2SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq2), 1, 5)));
        PutVar(oTPTABMASTER.PollCode3SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq3), 1, 5)));
        PutVar(oTPTABMASTER.PollCode4SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq4), 1, 5)));
        PutVar(oTPTABMASTER.PollCode5SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq5), 1, 5)));
        PutVar(oTPTABMASTER.PollCode6SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq6), 1, 5)));
        PutVar(oTPTABMASTER.PollCode7SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq7), 1, 5)));
        PutVar(oTPTABMASTER.PollCode8SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq8), 1, 5)));
        PutVar(oTPTABMASTER.PollCode9SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq9), 1, 5)));
        PutVar(oTPTABMASTER.PollCode10SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq10), 1, 5)));
        PutVar(oTPTABMASTER.PollCode11SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq11), 1, 5)));
        PutVar(oTPTABMASTER.PollCode12SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq12), 1, 5)));
        PutVar(oTPTABMASTER.PollCode13SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq13), 1, 5)));
        PutVar(oTPTABMASTER.PollCode14SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq14), 1, 5)));
        PutVar(oTPTABMASTER.PollCode15SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq15), 1, 5)));
        PutVar(oTPTABMASTER.PollCode16SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq16), 1, 5)));
        PutVar(oTPTABMASTER.PollCode17SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq17), 1, 5)));
        PutVar(oTPTABMASTER.PollCode18SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq18), 1, 5)));
        PutVar(oTPTABMASTER.PollCode19SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq19), 1, 5)));
        PutVar(oTPTABMASTER.PollCode20SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq20), 1, 5)));
        PutVar(oTPTABMASTER.PollCode21SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq21), 1, 5)));
        PutVar(oTPTABMASTER.PollCode22SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq22), 1, 5)));
        PutVar(oTPTABMASTER.PollCode23SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq23), 1, 5)));
        PutVar(oTPTABMASTER.PollCode24SLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._dpq24), 1, 5)));

        PutVar(oTPTABMASTER.PollDesc1SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq1), 6)));
        PutVar(oTPTABMASTER.PollDesc2SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq2), 6)));
        PutVar(oTPTABMASTER.PollDesc3SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq3), 6)));
        PutVar(oTPTABMASTER.PollDesc4SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq4), 6)));
        PutVar(oTPTABMASTER.PollDesc5SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq5), 6)));
        PutVar(oTPTABMASTER.PollDesc6SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq6), 6)));
        PutVar(oTPTABMASTER.PollDesc7SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq7), 6)));
        PutVar(oTPTABMASTER.PollDesc8SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq8), 6)));
        PutVar(oTPTABMASTER.PollDesc9SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq9), 6)));
        PutVar(oTPTABMASTER.PollDesc10SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq10), 6)));
        PutVar(oTPTABMASTER.PollDesc11SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq11), 6)));
        PutVar(oTPTABMASTER.PollDesc12SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq12), 6)));
        PutVar(oTPTABMASTER.PollDesc13SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq13), 6)));
        PutVar(oTPTABMASTER.PollDesc14SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq14), 6)));
        PutVar(oTPTABMASTER.PollDesc15SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq15), 6)));
        PutVar(oTPTABMASTER.PollDesc16SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq16), 6)));
        PutVar(oTPTABMASTER.PollDesc17SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq17), 6)));
        PutVar(oTPTABMASTER.PollDesc18SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq18), 6)));
        PutVar(oTPTABMASTER.PollDesc19SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq19), 6)));
        PutVar(oTPTABMASTER.PollDesc20SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq20), 6)));
        PutVar(oTPTABMASTER.PollDesc21SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq21), 6)));
        PutVar(oTPTABMASTER.PollDesc22SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq22), 6)));
        PutVar(oTPTABMASTER.PollDesc23SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq23), 6)));
        PutVar(oTPTABMASTER.PollDesc24SLE, "Buffer", Core.RTrim(Core.SubStr2(FieldText(oIvSetSys, SymbolTable._dpq24), 6)));

        // The backup field begins with 60 positions that are not loaded here; SaveEdits writes
        // them as spaces. The folder path is at 61–120, followed by seven 8-character name slots
        // starting at 121, one per weekday from Sunday to Saturday.
        PutVar(oTPTABBACKUP.BackFolderSLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 61, 60)));
        PutVar(oTPTABBACKUP.SundaySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 121, 8)));
        PutVar(oTPTABBACKUP.MondaySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 129, 8)));
        PutVar(oTPTABBACKUP.TuesdaySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 137, 8)));
        PutVar(oTPTABBACKUP.WednesdaySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 145, 8)));
        PutVar(oTPTABBACKUP.ThursdaySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 153, 8)));
        PutVar(oTPTABBACKUP.FridaySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 161, 8)));
        PutVar(oTPTABBACKUP.SaturdaySLE, "Buffer", Core.RTrim(Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fbackup), 169, 8)));
        // Any weekday slot that is blank gets a default name. Because the defaults sit in the
        // buffers, the next save writes them to the field.
        if (RT.Empty(GetVar(oTPTABBACKUP.SundaySLE, "Buffer")))
        {
            PutVar(oTPTABBACKUP.SundaySLE, "Buffer", "FP01_SUN");
        }
        if (RT.Empty(GetVar(oTPTABBACKUP.MondaySLE, "Buffer")))
        {
            PutVar(oTPTABBACKUP.MondaySLE, "Buffer", "FP02_MON");
        }
        if (RT.Empty(GetVar(oTPTABBACKUP.TuesdaySLE, "Buffer")))
        {
            PutVar(oTPTABBACKUP.TuesdaySLE, "Buffer", "FP03_TUE");
        }
        if (RT.Empty(GetVar(oTPTABBACKUP.WednesdaySLE, "Buffer")))
        {
            PutVar(oTPTABBACKUP.WednesdaySLE, "Buffer", "FP04_WED");
        }
        if (RT.Empty(GetVar(oTPTABBACKUP.ThursdaySLE, "Buffer")))
        {
            PutVar(oTPTABBACKUP.ThursdaySLE, "Buffer", "FP05_THU");
        }
        if (RT.Empty(GetVar(oTPTABBACKUP.FridaySLE, "Buffer")))
        {
            PutVar(oTPTABBACKUP.FridaySLE, "Buffer", "FP06_FRI");
        }
        if (RT.Empty(GetVar(oTPTABBACKUP.SaturdaySLE, "Buffer")))
        {
            PutVar(oTPTABBACKUP.SaturdaySLE, "Buffer", "FP07_SAT");
        }

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Does no work and returns NIL.
    /// </summary>
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Writes every control back into the first record of each server and updates the matching App
    /// globals. Each packed field is rebuilt from pieces padded to the widths FillControls slices,
    /// and the result is returned as true. The window is blocked from closing from the first step
    /// until the last.
    /// </summary>
    public override XSharp.__Usual SaveEdits(params XSharp.__Usual[] x)
    {
        string cBuffer;
        string cDataPath;
        string cSSNLenSLE = "";
        string cSets;
        int nScan;
        XDBServer oIvSystem = (XDBServer)App.GLOoIVSYSTEM;
        XDBServer oIvSetSys = (XDBServer)App.GLOoIVSETSYS;
        // Paired with CanCloseWindow at the end; the dialog cannot be closed while records are
        // locked and being written.
        CannotCloseWindow();

        // Three XLtoC results are concatenated. If each is one character, they land at positions
        // 7–9 of uservars, where FillControls compares them with "Y".
        cSets = App.XLtoC((bool)GetVar(oTPTABGENERAL.F3ScrollCBX, "Checked"));
        cSets += App.XLtoC((bool)GetVar(oTPTABGENERAL.AllCmteCBX, "Checked"));
        cSets += App.XLtoC((bool)GetVar(oTPTABGENERAL.DupIndexCBX, "Checked"));
        // The all-committees global is updated straight from the checkbox, before anything is
        // written to disk.
        App.GLOlALLCMTES = (bool)GetVar(oTPTABGENERAL.AllCmteCBX, "Checked");

        oDCFxHelp.Buffer = "IVSYSTEM:GoTop()";
        // Settings live in the top record, so the server is moved there before locking. Locking
        // before FIELDPUT and unlocking with commit after it keeps the write inside the lock.
        oIvSystem.GoTop();
        oDCFxHelp.Buffer = "Locking IVSYSTEM";
        oIvSystem.RecLock(1);
        oDCFxHelp.Buffer = "Saving Uservars";
        // Positions 1–6 are read from the current record value and kept unchanged; only the three
        // flags after them are replaced.
        oIvSystem.FIELDPUT(SymbolTable._fuservars, Core.SubStr3(FieldText(oIvSystem, SymbolTable._fuservars), 1, 6) + cSets);
        oDCFxHelp.Buffer = "Unlocking IVSYSTEM";
        oIvSystem.RecUnLockCommit();
        oDCFxHelp.Buffer = "IVSETSYS:GoTop()";
        oIvSetSys.GoTop();
        oDCFxHelp.Buffer = "Locking IVSETSYS";
        oIvSetSys.RecLock();
        oDCFxHelp.Buffer = "Saving Census";
        oIvSetSys.FIELDPUT(SymbolTable._fcensus, App.XLtoC((bool)GetVar(oTPTABGENERAL.CensusCBX, "Checked")));
        oDCFxHelp.Buffer = "Saving Phones";
        // Each of the four phone descriptions is padded to 15 characters, giving a 60-character
        // field. PadR also cuts text longer than 15, so one slot never runs into the next.
        oIvSetSys.FIELDPUT(SymbolTable._ftphones, RT.PadR(GetVar(oTPTABGENERAL.Ph1DescSLE, "Buffer"), 15, " ") + RT.PadR(GetVar(oTPTABGENERAL.Ph2DescSLE, "Buffer"), 15, " ") + RT.PadR(GetVar(oTPTABGENERAL.Ph3DescSLE, "Buffer"), 15, " ") + RT.PadR(GetVar(oTPTABGENERAL.Ph4DescSLE, "Buffer"), 15, " "));
        oIvSetSys.FIELDPUT(SymbolTable._fpphones, RT.PadR(GetVar(oTPTABGENERAL.Pt1DescSLE, "Buffer"), 15, " ") + RT.PadR(GetVar(oTPTABGENERAL.Pt2DescSLE, "Buffer"), 15, " ") + RT.PadR(GetVar(oTPTABGENERAL.Pt3DescSLE, "Buffer"), 15, " ") + RT.PadR(GetVar(oTPTABGENERAL.Pt4DescSLE, "Buffer"), 15, " "));

        oDCFxHelp.Buffer = "Saving SetBoard";
        // PadL right-aligns the trimmed threshold in 8 characters ("250" becomes five spaces plus
        // "250"), then the flag is appended, making 9 characters.
        cBuffer = RT.PadL(Core.AllTrim(BufferText(oTPTABPOLITICAL.ThresholdSLE)), 8, " ") + ((bool)GetVar(oTPTABPOLITICAL.DEPCBX, "Checked") ? "Y" : "N");
        // Eleven spaces fill positions 10–20, so the location label that follows starts at
        // position 21, where FillControls reads it.
        cBuffer += Core.Space(11);
        cBuffer += RT.PadR(GetVar(oTPTABGENERAL.LocLabelSLE, "Buffer"), 20, " ");
        // The global location label is trimmed and falls back to "Location" when blank. The stored
        // field keeps the padded edit text, which may be all spaces.
        App.GLOcLOCLABEL = Core.AllTrim(BufferText(oTPTABGENERAL.LocLabelSLE));
        if (RT.Empty(App.GLOcLOCLABEL))
        {
            App.GLOcLOCLABEL = "Location";
        }
        oIvSetSys.FIELDPUT(SymbolTable._fsetboard, cBuffer);
        oDCFxHelp.Buffer = "Voter ID Label";
        // A blank label edit is refilled from the global instead of overwriting it. Either way the
        // global is what goes into positions 1–15 below.
        if (RT.Empty(GetVar(oTPTABGENERAL.SSNLabelSLE, "Buffer")))
        {
            PutVar(oTPTABGENERAL.SSNLabelSLE, "Buffer", App.GLOcSSNLABEL);
        }
        else
        {
            App.GLOcSSNLABEL = Core.RTrim(BufferText(oTPTABGENERAL.SSNLabelSLE));
        }

        cBuffer = RT.PadR(App.GLOcSSNLABEL, 15, " ") + ((bool)GetVar(oTPTABSRCHMRG.EnvGreetingCBX, "Checked") ? "Y" : "N");
        cBuffer += (bool)GetVar(oTPTABSRCHMRG.EnvSpouseCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABGENERAL.NoLastNameCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABGENERAL.DisregardCBX, "Checked") ? "Y" : "N";
        // Str2 formats the length buffer as exactly two characters, so 9 becomes " 9" and fills
        // positions 20–21.
        cSSNLenSLE = RT.Str2((XSharp.__Float)GetVar(oTPTABGENERAL.SSNLenSLE, "Buffer"), 2);
        // A length that reads as 0 or is above 11 is replaced with "11". For example, an input of
        // 15 gives "15" and is stored as "11", and an empty or zero buffer also gives "11".
        if (XSharp.__Usual.__InexactEquals(RT.Val(cSSNLenSLE), 0) || RT.Val(cSSNLenSLE) > 11)
        {
            cSSNLenSLE = "11";
        }
        cBuffer += cSSNLenSLE;
        cBuffer += (bool)GetVar(oTPTABGENERAL.LeadingZeroCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABSRCHMRG.MergeSummarizeCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABSRCHMRG.PctCatSearchCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABGENERAL.BatchCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABGENERAL.CountyWarnCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABGENERAL.CountyDisplayCBX, "Checked") ? "Y" : "N";
        cBuffer += (bool)GetVar(oTPTABGENERAL.LocIndexCBX, "Checked") ? "Y" : "N";
        oIvSetSys.FIELDPUT(SymbolTable._fudfclnt, cBuffer);
        // These globals are refreshed from the same checkboxes and length value just packed, so
        // the running program matches what was saved.
        App.GLOlENVGREET = (bool)GetVar(oTPTABSRCHMRG.EnvGreetingCBX, "Checked");
        App.GLOlENVSPOUSE = (bool)GetVar(oTPTABSRCHMRG.EnvSpouseCBX, "Checked");
        App.GLOlDISREGARD = (bool)GetVar(oTPTABGENERAL.DisregardCBX, "Checked");
        // The length is at most 11 after the check above, so it fits in a byte.
        App.GLOnSSNLEN = (byte)RT.Val(cSSNLenSLE);
        App.GLOlSSNZEROS = (bool)GetVar(oTPTABGENERAL.LeadingZeroCBX, "Checked");
        App.GLOlBATCHPROC = (bool)GetVar(oTPTABGENERAL.BatchCBX, "Checked");

        oDCFxHelp.Buffer = "Pct Captain Code";
        // Positions 11–20 are read from the current record value before the field is overwritten,
        // so that slot is written back as it was.
        cBuffer = Core.SubStr3(FieldText(oIvSetSys, SymbolTable._fpreclnt), 11, 10);
        oIvSetSys.FIELDPUT(SymbolTable._fpreclnt,
            RT.PadR(GetVar(oTPTABPOLITICAL.PctCaptainSLE, "Buffer"), 10, " ") +
            cBuffer +
            RT.PadR(GetVar(oTPTABPOLITICAL.RequestSLE, "Buffer"), 10, " ") +
            RT.PadR(GetVar(oTPTABPOLITICAL.MailSLE, "Buffer"), 10, " ") +
            RT.PadR(GetVar(oTPTABPOLITICAL.ReturnSLE, "Buffer"), 10, " ") +
            RT.PadR(GetVar(oTPTABPOLITICAL.EarlySLE, "Buffer"), 10, " ") +
            RT.DToS((XSharp.__Date)GetVar(oTPTABPOLITICAL.ElectionDateSLE, "Buffer")) +
            RT.PadR(GetVar(oTPTABPOLITICAL.ElectionSLE, "Value"), 5, " ")
            );

        // Each election field is rebuilt as the left-trimmed code padded or cut to 5 characters,
        // then the left-trimmed description. For example, code "A" and description "General"
        // become "A    General".
        oDCFxHelp.Buffer = "Election Codes";
        oIvSetSys.FIELDPUT(SymbolTable._dfe1, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode1SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc1SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe2, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode2SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc2SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe3, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode3SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc3SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe4, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode4SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc4SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe5, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode5SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc5SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe6, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode6SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc6SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe7, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode7SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc7SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe8, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode8SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc8SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe9, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode9SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc9SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe10, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode10SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc10SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe11, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode11SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc11SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe12, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode12SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc12SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe13, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode13SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc13SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe14, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode14SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc14SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe15, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode15SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc15SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe16, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode16SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc16SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe17, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode17SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc17SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe18, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode18SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc18SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe19, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode19SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc19SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe20, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode20SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc20SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe21, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode21SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc21SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe22, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode22SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc22SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe23, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode23SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc23SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dfe24, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.ElCode24SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.ElDesc24SLE)));

        // Polling question fields are rebuilt the same way as the election fields: a 5-character
        // code followed by the description.
        oDCFxHelp.Buffer = "Polling Questions";
        oIvSetSys.FIELDPUT(SymbolTable._dpq1, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode1SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc1SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq2, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode2SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc2SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq3, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode3SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc3SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq4, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode4SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc4SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq5, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode5SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc5SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq6, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode6SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc6SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq7, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode7SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc7SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq8, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode8SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc8SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq9, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode9SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc9SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq10, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode10SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc10SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq11, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode11SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc11SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq12, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode12SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc12SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq13, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode13SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc13SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq14, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode14SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc14SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq15, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode15SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc15SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq16, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode16SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc16SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq17, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode17SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc17SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq18, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode18SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc18SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq19, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode19SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc19SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq20, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode20SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc20SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq21, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode21SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc21SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq22, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode22SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc22SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq23, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode23SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc23SLE)));
        oIvSetSys.FIELDPUT(SymbolTable._dpq24, RT.PadR(Core.LTrim(BufferText(oTPTABMASTER.PollCode24SLE)), 5, " ") + Core.LTrim(BufferText(oTPTABMASTER.PollDesc24SLE)));

        oDCFxHelp.Buffer = "Backup Variables";
        // StrTran with one argument removes every space from the folder text, so a path with
        // embedded spaces is stored without them.
        cDataPath = RT.StrTran(GetVar(oTPTABBACKUP.BackFolderSLE, "Buffer"), Core.Space(1));
        if (!RT.Empty(cDataPath))
        {
            // DirChange is used as an existence test; a nonzero result is an error code that
            // DosErrString turns into text for the prompt.
            nScan = Core.DirChange(cDataPath);
            if (nScan != 0)
            {
                if (App.YesNoBox(cDataPath + "Does not exist. (" + Core.RTrim(Core.DosErrString((uint)nScan)) + ".)  Do you wish to create it", "Confirm Folder Creation"))
                {
                    // If the user declines to create the folder, or creation fails, the path is
                    // blanked, so an empty folder slot is saved instead of one that does not
                    // exist.
                    nScan = Core.DirMake(cDataPath);
                    if (nScan != 0)
                    {
                        App.MsgBox("Couldn't create " + cDataPath + ".  (" + Core.RTrim(Core.DosErrString((uint)nScan)) + ")");
                        cDataPath = Core.Space(0);
                    }
                }
                else
                {
                    cDataPath = Core.Space(0);
                }
            }
            // The existence test may have changed the current directory, so it is set back to the
            // program's data path. This runs for any non-empty path, whatever the outcome above.
            Core.DirChange(App.GLOcDATAPATH);
        }
        // Sixty leading spaces fill positions 1–60, which FillControls does not read. The folder
        // follows padded to 60 characters, then the seven weekday names at 8 characters each, so
        // Sunday starts at 121 and Saturday at 169.
        oIvSetSys.FIELDPUT(SymbolTable._fbackup, Core.Space(60) + RT.PadR(cDataPath, 60, " ") + RT.PadR(GetVar(oTPTABBACKUP.SundaySLE, "Buffer"), 8, " ") + RT.PadR(GetVar(oTPTABBACKUP.MondaySLE, "Buffer"), 8, " ") + RT.PadR(GetVar(oTPTABBACKUP.TuesdaySLE, "Buffer"), 8, " ") + RT.PadR(GetVar(oTPTABBACKUP.WednesdaySLE, "Buffer"), 8, " ") + RT.PadR(GetVar(oTPTABBACKUP.ThursdaySLE, "Buffer"), 8, " ") + RT.PadR(GetVar(oTPTABBACKUP.FridaySLE, "Buffer"), 8, " ") + RT.PadR(GetVar(oTPTABBACKUP.SaturdaySLE, "Buffer"), 8, " "));
        oDCFxHelp.Buffer = "Unlocking IVSETSYS";
        // Releases the lock taken before the first FIELDPUT to this server and commits all the
        // fields written since then.
        oIvSetSys.RecUnLockCommit();

        // A blank election date leaves the global date as it was, while the election code global
        // is always replaced with the 5-character padded value.
        if (!RT.Empty(GetVar(oTPTABPOLITICAL.ElectionDateSLE, "Buffer")))
        {
            App.GLOdELECTDATE = (XSharp.__Date)GetVar(oTPTABPOLITICAL.ElectionDateSLE, "Buffer");
        }
        App.GLOcELECTCODE = RT.PadR(GetVar(oTPTABPOLITICAL.ElectionSLE, "Value"), 5, " ");

        // Releases the close block set at the start of SaveEdits.
        CanCloseWindow();

        return true;
    }

    /// <summary>
    /// Exposes the status label that SaveEdits writes to.
    /// </summary>
    public virtual XSharp.__Usual FxHelp => oDCFxHelp;

    /// <summary>
    /// Returns the tab page named "TabGeneral" from the tab control; the result is whatever
    /// FindTabPage returns for that name.
    /// </summary>
    public virtual XSharp.__Usual TabGeneral => oDCTabControl.FindTabPage("TabGeneral");

    public virtual XSharp.__Usual TabPolitical => oDCTabControl.FindTabPage("TabPolitical");

    /// <summary>
    /// Runs the password check with level 20 first. If it fails, the method returns false before
    /// FillControls, so the controls are never loaded. If it passes, the controls are filled and
    /// true is returned.
    /// </summary>
    public override XSharp.__Usual XPreShow(params XSharp.__Usual[] x)
    {
        if (!App.XPassWord(this, 20u))
        {
            return false;
        }
        FillControls();
        return true;
    }
}
