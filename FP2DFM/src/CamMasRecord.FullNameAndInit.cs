/*
 * Builds a client's display name from the name edit fields and writes it into a form field, and
 * also sets up, cancels and re-captions the client window. MakeFullName reads the prefix, first,
 * middle, last, suffix, greeting and spouse text. It enables or disables the greeting and spouse
 * checkboxes depending on whether that text is empty, and a checked box changes the composed name.
 * PostInit loads three phone labels and a county-warning flag from the settings record.
 * ReNewWindow sets the caption according to the edit mode.
 */
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class CamMasRecord : CamRecordMain
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual MakeFullName(params __Usual[] x)
    {
        // When lSkipEdit is set, the method returns at once, so no name property or control is
        // changed.
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        LastName = (string)RT.IVarGet(oTPTABMAS1.LNameSLE, "CurrentText");
        // The first name is right-trimmed and the middle name left-trimmed, then the two are
        // joined by one space; for example, "Ann " and " Lee" give "Ann Lee".
        ComposedName = Core.RTrim((string)RT.IVarGet(oTPTABMAS1.FNameSLE, "CurrentText")) + " " + Core.LTrim((string)RT.IVarGet(oTPTABMAS1.MNameSLE, "CurrentText"));
        NamePrefix = (string)RT.IVarGet(oTPTABMAS1.PrefixSLE, "CurrentText");
        NameSuffix = (string)RT.IVarGet(oTPTABMAS1.SuffixSLE, "CurrentText");
        Greeting = (string)RT.IVarGet(oTPTABMAS1.GreetingSLE, "CurrentText");
        SpouseName = (string)RT.IVarGet(oTPTABMAS1.SpouseSLE, "CurrentText");
        if (RT.Empty(Greeting))
        {
            RT.Send(oTPTABMAS2.GreetingCBX, "Disable");
        }
        else
        {
            RT.Send(oTPTABMAS2.GreetingCBX, "Enable");
            // A checked greeting replaces the first and middle names entirely and blanks the
            // prefix and suffix, because the greeting is used whole.
            if (RT.IVarGet(oTPTABMAS2.GreetingCBX, "Checked") == true)
            {
                ComposedName = Greeting;
                NamePrefix = Core.Space(0);
                NameSuffix = Core.Space(0);
            }
        }
        if (RT.Empty(SpouseName))
        {
            RT.Send(oTPTABMAS2.SpouseCBX, "Disable");
        }
        else
        {
            RT.Send(oTPTABMAS2.SpouseCBX, "Enable");
            // The spouse check runs after the greeting check, so when both are checked the spouse
            // is appended to the greeting; for example, "Dear Ann" becomes "Dear Ann and Bob".
            if (RT.IVarGet(oTPTABMAS2.SpouseCBX, "Checked") == true)
            {
                ComposedName = Core.AllTrim(ComposedName) + " and " + SpouseName;
                NamePrefix = Core.Space(0);
                NameSuffix = Core.Space(0);
            }
        }
        RT.IVarPut(oTPTABMAS2.NameFx, "Buffer", ZipCodes.Functions.XMakeName(NamePrefix, ComposedName, "", LastName, NameSuffix, 0, 1));
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBCancel(params __Usual[] x)
    {
        // The parent window is notified before the base cancel logic runs.
        RT.Send(oParentWD, "CallBackFromCancel");
        base.PBCancel(x);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        string cSalutation = "";
        cKey = "1";
        cTip = "A";
        lActionCall = true;
        cSalutation = (string)((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET(SymbolTable._ftphones);
        // The settings field is split into three 15-character slices starting at positions 1, 16
        // and 31, and each slice is right-trimmed.
        cPhone1 = Core.RTrim(Core.SubStr3(cSalutation, 1, 15));
        cPhone2 = Core.RTrim(Core.SubStr3(cSalutation, 16, 15));
        cPhone3 = Core.RTrim(Core.SubStr3(cSalutation, 31, 15));
        this.ClipperKeys = ZipCodes.Functions.GLOlCLIPPERKEYS;
        lCountyWarn = Core.Instr(Core.SubStr3((string)((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET(SymbolTable._fudfclnt), 26, 1), "YX");
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ReNewWindow(params __Usual[] x)
    {
        ((DbServer)ZipCodes.Functions.GLOoIVCODES0).SetOrder("CODE");
        // The caption is only updated while the master server exists and is open.
        if (oIvMaster != null && !(bool)((XDBServer)oIvMaster).Closed)
        {
            // An edit mode of 0 is treated as a new client: the caption shows the temporary
            // account number and the related-record buttons are disabled.
            if (nEditMode == 0)
            {
                cCapFixed = "Client New ... ";
                this.Caption = cCapFixed + Core.AllTrim(RT.Str1(nTemAccNo));
                oCCPBDonor.Disable();
                oCCPBContact.Disable();
                oCCPBList.Disable();
                oCCPBWorker.Disable();
                oCCPBExpense.Disable();
                oCCPBItem.Disable();
                oCCPBLink.Disable();
            }
            else
            {
                cCapFixed = "Client Edit .. ";
                // In edit mode, the caption shows the client's account name looked up through the
                // master server.
                this.Caption = (__Usual)cCapFixed + ZipCodes.Functions.XPersonAccName(nClientNo, oIvMaster, 1);
            }
        }
        return __Usual._NIL;
    }
}
