using System;
using XSharp;
using VO;
using ZipCodes;

#pragma warning disable 1591

public partial class TabForm3 : XTabPage
{
    protected XTextSLE oDCAffilNameSLE;
    protected XTextSLE oDCAffilAddrSLE;
    protected XTextSLE oDCAffilCitySLE;
    protected XStateSLE oDCAffilStateSLE;
    protected XZipcodeSLE oDCAffilZipSLE;
    protected XRelationshipSLE oDCRelationshipSLE;
    protected XFixedText10 oDCRelationshipFx;
    protected XTextSLE oDCCommIDSLE;
    protected XCheckBox10 oDCLobbyistCBX;
    protected XFixedText10Bold oDCOrNameFx;
    protected XFixedText10 oDCCandIDFx;
    protected XTextSLE oDCCandIDSLE;
    protected XFixedText10 oDCSuffixFx;
    protected XTextSLE oDCSuffixSLE;
    protected XFixedText10 oDCLNameFx;
    protected XTextSLE oDCLNameSLE;
    protected XFixedText10 oDCMNameFx;
    protected XTextSLE oDCMNameSLE;
    protected XFixedText10 oDCFNameFx;
    protected XTextSLE oDCFNameSLE;
    protected XFixedText10 oDCPrefixFx;
    protected XTextSLE oDCPrefixSLE;
    protected XFixedText10 oDCAddressFx;
    protected XFixedText10 oDCCityFx;
    protected XFixedText10Bold oDCNameFx;
    protected XFixedText10 oDCFECIDFx;

    public override __Usual PostInit(params __Usual[] args)
    {
        oDCAffilZipSLE.StateSLE = new __Usual((object)oDCAffilStateSLE);

        oDCRelationshipSLE.Editable = false;
        oDCRelationshipSLE.TheArray = new __Array(new __Usual[] {
            XSharp.Core.Functions.Space(0),
            "Connected Organization",
            "Affiliated Committee",
            "Leadership PAC Sponsor",
            "Joint Fundraising Participant",
            "Joint Fundraising Representative" });

        oDCRelationshipSLE.RefArray = new __Array(new __Usual[] {
            new __Array(new __Usual[] { XSharp.Core.Functions.Space(0), XSharp.Core.Functions.Space(0) }),
            new __Array(new __Usual[] { "ORG", "Connected Organization" }),
            new __Array(new __Usual[] { "AFF", "Affiliated Committee" }),
            new __Array(new __Usual[] { "LPS", "Leadership PAC Sponsor" }),
            new __Array(new __Usual[] { "JFP", "Joint Fundraising Participant" }),
            new __Array(new __Usual[] { "JFR", "Joint Fundraising Representative" }) });

        oDCAffilNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCandIDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPrefixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCFNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCMNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSuffixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAffilAddrSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAffilCitySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAffilStateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAffilZipSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCRelationshipSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCommIDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        return __Usual._NIL;
    }

    public virtual __Usual AffilAddrSLE { get { return new __Usual((object)oDCAffilAddrSLE); } }
    public virtual __Usual AffilCitySLE { get { return new __Usual((object)oDCAffilCitySLE); } }
    public virtual __Usual AffilNameSLE { get { return new __Usual((object)oDCAffilNameSLE); } }
    public virtual __Usual AffilStateSLE { get { return new __Usual((object)oDCAffilStateSLE); } }
    public virtual __Usual AffilZipSLE { get { return new __Usual((object)oDCAffilZipSLE); } }
    public virtual __Usual CandIDSLE { get { return new __Usual((object)oDCCandIDSLE); } }
    public virtual __Usual CommIDSLE { get { return new __Usual((object)oDCCommIDSLE); } }
    public virtual __Usual FNameSLE { get { return new __Usual((object)oDCFNameSLE); } }
    public virtual __Usual LNameSLE { get { return new __Usual((object)oDCLNameSLE); } }
    public virtual __Usual LobbyistCBX { get { return new __Usual((object)oDCLobbyistCBX); } }
    public virtual __Usual MNameSLE { get { return new __Usual((object)oDCMNameSLE); } }
    public virtual __Usual PrefixSLE { get { return new __Usual((object)oDCPrefixSLE); } }
    public virtual __Usual RelationshipSLE { get { return new __Usual((object)oDCRelationshipSLE); } }
    public virtual __Usual SuffixSLE { get { return new __Usual((object)oDCSuffixSLE); } }
}


public partial class TabForm4 : XTabPage
{
    protected XOrgSLE oDCAccSLE;
    protected XLookupCtrl oDCDescSLE;
    protected XFixedText10 oDCRelationshipFx;
    protected XPushButton10 oCCPBLineDelete;
    protected XPushButton10 oCCPBLINEDONE;
    protected XRelationshipSLE oDCRelationshipSLE;
    protected XFixedText10 oDCPACFx;
    protected XFixedText10Bold oDCNameFx;
    protected solreTor.bBrowser.bBrowser oDCbForm4;
    private byte nNewOrEdit;

    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        __Usual aAffiliate = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        aDataArray = (__Array)aAffiliate;
        aStructure = new __Array(new __Usual[0]);
        oDCbForm4.OwnerAlignment = 3456;

        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] { "BANO", "N", 7, 0, "File No." }));
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] { "BNAME", "C", 50, 0, "Name" }));
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "Changed" }));
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] { "BREL", "C", 38, 0, "Relationship" }));
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] { "BRELCODE", "C", 3, 0, "Rel Code" }));
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] { "BFECID", "C", 9, 0, "FEC ID" }));

        solreTor.bServer.bArrayServer oArrayServer = new solreTor.bServer.bArrayServer(aStructure, aDataArray);

        ZipCodes.Functions.XInitBrowser(oDCbForm4, oArrayServer, "MENU", 10, false);
        oDCbForm4.RemoveColumn("BCHANGED", false);
        ZipCodes.Functions.XMaxFitLen(oDCbForm4, "BANO/BNAME/BREL");

        return __Usual._NIL;
    }

    public virtual __Usual CellDoubleClick(params __Usual[] args)
    {
        LineSECTION1(1);

        return __Usual._NIL;
    }

    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        base.EditChange(oControlEvent);

        if (lSkipEdit)
        {
            return __Usual._NIL;
        }

        // Enable Done Button
        if (XSharp.RT.Functions.Empty(oDCAccSLE.CurrentText))
        {
            oCCPBLINEDONE.Disable();
        }
        else
        {
            oCCPBLINEDONE.Enable();
        }

        return __Usual._NIL;
    }

    public virtual __Usual LineSECTION1(params __Usual[] args)
    {
        __Usual nLineType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        nNewOrEdit = (byte)nLineType;

        if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbForm4.Server), "RecCount") > 0)
        {
            oCCPBLineDelete.Enable();
        }
        else
        {
            oCCPBLineDelete.Disable();
        }

        nNewOrEdit = (byte)nLineType;

        if (__Usual.__InexactEquals(nLineType, 0) || __Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbForm4.Server), "RecCount"), 0))
        {
            oCCPBLINEDONE.Disable();
            oCCPBLINEDONE.Caption = "Add";
            nNewOrEdit = 0;
            oDCAccSLE.ClientNo = 0;
            oDCRelationshipSLE.Buffer = XSharp.Core.Functions.Space(0);
        }
        else
        {
            oCCPBLINEDONE.Caption = "Update";
            oDCAccSLE.Buffer = XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDGET", FormSymbols._bano);
            oDCRelationshipSLE.Buffer = XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDGET", FormSymbols._brel);
        }

        if (nNewOrEdit == 2)
        {
            oCCPBLINEDONE.Disable();
        }

        oDCAccSLE.SetFocus();

        return __Usual._NIL;
    }

    public virtual __Usual PBLineDELETE(params __Usual[] args)
    {
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbForm4.Server), "RecCount"), 0))
        {
            return __Usual._NIL;
        }

        oDCbForm4.Disable();
        oDCbForm4.Delete();
        oDCbForm4.Enable();

        LineSECTION1(0);

        return __Usual._NIL;
    }

    public virtual __Usual PBLineDONE(params __Usual[] args)
    {
        __Usual lSaving = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        bool lDirty = false;

        XSharp.RT.Functions.Default(ref lSaving, false);
        if (nNewOrEdit == 1 || nNewOrEdit == 0)
        {
            if (XSharp.RT.Functions.Empty(oDCAccSLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("Enter a PAC File number", "No File, Cannot Save");
                return false;
            }

            // APPEND BLANK NEW
            if (nNewOrEdit == 0)
            {
                XSharp.RT.Functions.Send(oDCbForm4.Server, "Append");
            }

            if (__Usual.__InexactNotEquals(oDCAccSLE.Buffer, XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDGET", FormSymbols._bano)))
            {
                XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDPUT", FormSymbols._bano, oDCAccSLE.Buffer);
                XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDPUT", FormSymbols._bname, oDCDescSLE.Buffer);
                XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDPUT", FormSymbols._bfecid, XSharp.Core.Functions.SubStr3((string)XSharp.RT.Functions.Send(oDCAccSLE.IvServer, "FIELDGET", FormSymbols._fidinfo), 1, 11));
                lDirty = true;
            }

            if (__Usual.__InexactNotEquals(oDCRelationshipSLE.Buffer, XSharp.RT.Functions.PadR(XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDGET", FormSymbols._brel), 34, " ")))
            {
                XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDPUT", FormSymbols._brel, oDCRelationshipSLE.Buffer);
                if (oDCRelationshipSLE.ArrayIdx > 0)
                {
                    XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDPUT", FormSymbols._brelcode, ((__Array)oDCRelationshipSLE.RefArray)[(int)oDCRelationshipSLE.ArrayIdx - 1, 0]);
                }
                lDirty = true;
            }
            else
            {
                ZipCodes.Functions.MsgBox(XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDGET", FormSymbols._brel) + oDCRelationshipSLE.Buffer, "Not Changed");
            }

            if (lDirty)
            {
                XSharp.RT.Functions.Send(oDCbForm4.Server, "FIELDPUT", FormSymbols._bchng, "X");
            }
        }

        if (!(bool)lSaving)
        {
            LineSECTION1(0);
        }

        return true;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        oDCAccSLE.DescCtrl = new __Usual((object)oDCDescSLE);
        oDCAccSLE.ClientNo = 0;

        return __Usual._NIL;
    }

    public virtual __Usual XPostShow(params __Usual[] args)
    {
        LineSECTION1(0);

        return __Usual._NIL;
    }

    public virtual __Usual AccSLE { get { return new __Usual((object)oDCAccSLE); } }
    public virtual __Usual bForm4 { get { return new __Usual((object)oDCbForm4); } }
    public virtual __Usual DescSLE { get { return new __Usual((object)oDCDescSLE); } }
    public virtual __Usual RelationshipSLE { get { return new __Usual((object)oDCRelationshipSLE); } }
}
