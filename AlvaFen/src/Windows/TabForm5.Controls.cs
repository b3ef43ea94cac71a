// Constructor of TabForm5: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabForm5
{
    /// <summary>
    /// The X# Clipper calling convention lets callers pass the parameters named oWindow,
    /// oResourceID and iCtlID positionally as untyped values. The whole args array goes unchanged
    /// to the base constructor first and to PostInit last, so both see exactly what the caller
    /// passed.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabForm5(params __Usual[] args) : base(args)
    {
        // ParentWD takes the first argument, the owner window, when one is given. The null and
        // length checks make a call with no arguments, or with a null array, store NIL instead of
        // throwing on args[0], so code that reads ParentWD must allow for NIL.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Controls are placed in a grid of 220-pixel-wide cells. Each new control goes 26 pixels
        // below the previous one, starting at y 10, so the 18th lands at y 10 + 17 × 26 = 452, and
        // the 19th starts a new column at y 10. Columns sit at x 10, 240 and 470, which is 220
        // wide plus a 10 pixel gap. Edit fields are 22 high and labels 20, so both fit within the
        // 26 pixel step.
        oDCPrefixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_PREFIXSLE, new Point(10, 10), new Dimension(220, 22));
        // Every HyperLabel is assigned right after its control is built, because the field is null
        // until the line before fills it. The symbol is the field name without its oDC prefix, and
        // the second argument is the caption. Renaming a control therefore means changing the
        // field, the symbol and the caption together.
        oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
        oDCFNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_FNAMESLE, new Point(10, 36), new Dimension(220, 22));
        oDCFNameSLE.HyperLabel = new HyperLabel(new __Symbol("FNameSLE"), "FName");
        oDCMNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_MNAMESLE, new Point(10, 62), new Dimension(220, 22));
        oDCMNameSLE.HyperLabel = new HyperLabel(new __Symbol("MNameSLE"), "MName");
        // Unlike its neighbours, which take FecForm1ControlIds constants, this last-name field
        // gets the literal id 500. Its label further down gets the literal 501.
        oDCLNameSLE = new XTextSLE(this, 500, new Point(10, 88), new Dimension(220, 22));
        oDCLNameSLE.HyperLabel = new HyperLabel(new __Symbol("LNameSLE"), "LName");
        oDCSuffixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_SUFFIXSLE, new Point(10, 114), new Dimension(220, 22));
        oDCSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("SuffixSLE"), "Suffix");
        // The customer fields fill the first column in creation order: prefix, first, middle and
        // last name, suffix, address, city, state, zip, phone and title. These are eleven rows,
        // from y 10 to y 270.
        oDCCustAddrSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTADDRSLE, new Point(10, 140), new Dimension(220, 22));
        oDCCustAddrSLE.HyperLabel = new HyperLabel(new __Symbol("CustAddrSLE"), "Cust Addr");
        oDCCustCitySLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTCITYSLE, new Point(10, 166), new Dimension(220, 22));
        oDCCustCitySLE.HyperLabel = new HyperLabel(new __Symbol("CustCitySLE"), "Cust City");
        // State, zip and phone get their own control classes, XStateSLE, XZipcodeSLE and
        // XPhoneSLE, instead of the XTextSLE used for the plain text fields. The agent's state,
        // zip and phone further down use the same three classes.
        oDCCustStateSLE = new XStateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTSTATESLE, new Point(10, 192), new Dimension(220, 22));
        oDCCustStateSLE.HyperLabel = new HyperLabel(new __Symbol("CustStateSLE"), "Cust State");
        oDCCustZipSLE = new XZipcodeSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTZIPSLE, new Point(10, 218), new Dimension(220, 22));
        oDCCustZipSLE.HyperLabel = new HyperLabel(new __Symbol("CustZipSLE"), "Cust Zip");
        oDCCustPhoneSLE = new XPhoneSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTPHONESLE, new Point(10, 244), new Dimension(220, 22));
        oDCCustPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("CustPhoneSLE"), "Cust Phone");
        oDCCustTitleSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTTITLESLE, new Point(10, 270), new Dimension(220, 22));
        oDCCustTitleSLE.HyperLabel = new HyperLabel(new __Symbol("CustTitleSLE"), "Cust Title");
        // Each Fx label takes its caption as a constructor argument and again inside its
        // HyperLabel, and the two strings are identical here, so editing a caption means editing
        // both. Created after the eleven customer fields, these seven labels fill the rest of the
        // first column, from y 296 to 452.
        oDCPrefixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_PREFIXFX, new Point(10, 296), new Dimension(220, 20), "Prefix");
        oDCPrefixFx.HyperLabel = new HyperLabel(new __Symbol("PrefixFx"), "Prefix");
        oDCFNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_FNAMEFX, new Point(10, 322), new Dimension(220, 20), "FName");
        oDCFNameFx.HyperLabel = new HyperLabel(new __Symbol("FNameFx"), "FName");
        oDCMNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_MNAMEFX, new Point(10, 348), new Dimension(220, 20), "MName");
        oDCMNameFx.HyperLabel = new HyperLabel(new __Symbol("MNameFx"), "MName");
        oDCLNameFx = new XFixedText10(this, 501, new Point(10, 374), new Dimension(220, 20), "LName");
        oDCLNameFx.HyperLabel = new HyperLabel(new __Symbol("LNameFx"), "LName");
        oDCSuffixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_SUFFIXFX, new Point(10, 400), new Dimension(220, 20), "Suffix");
        oDCSuffixFx.HyperLabel = new HyperLabel(new __Symbol("SuffixFx"), "Suffix");
        oDCCustAreaFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTAREAFX, new Point(10, 426), new Dimension(220, 20), "Cust Area");
        oDCCustAreaFx.HyperLabel = new HyperLabel(new __Symbol("CustAreaFx"), "Cust Area");
        oDCCustTitleFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTTITLEFX, new Point(10, 452), new Dimension(220, 20), "Cust Title");
        oDCCustTitleFx.HyperLabel = new HyperLabel(new __Symbol("CustTitleFx"), "Cust Title");
        // AgentTitleFx is the 19th control, so it opens the second column at x 240, y 10. The
        // agent's fields follow it downward, and its labels continue that column until AgentAddrFx
        // reaches y 452.
        oDCAgentTitleFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTTITLEFX, new Point(240, 10), new Dimension(220, 20), "Agent Title");
        oDCAgentTitleFx.HyperLabel = new HyperLabel(new __Symbol("AgentTitleFx"), "Agent Title");
        // The agent fields repeat the customer sequence from prefix through phone. The one
        // difference is that the title field comes first, directly under its label at y 36.
        oDCAgentTitleSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTTITLESLE, new Point(240, 36), new Dimension(220, 22));
        oDCAgentTitleSLE.HyperLabel = new HyperLabel(new __Symbol("AgentTitleSLE"), "Agent Title");
        oDCAgentPrefixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTPREFIXSLE, new Point(240, 62), new Dimension(220, 22));
        oDCAgentPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("AgentPrefixSLE"), "Agent Prefix");
        oDCAgentFNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTFNAMESLE, new Point(240, 88), new Dimension(220, 22));
        oDCAgentFNameSLE.HyperLabel = new HyperLabel(new __Symbol("AgentFNameSLE"), "Agent FName");
        oDCAgentMNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTMNAMESLE, new Point(240, 114), new Dimension(220, 22));
        oDCAgentMNameSLE.HyperLabel = new HyperLabel(new __Symbol("AgentMNameSLE"), "Agent MName");
        oDCAgentLNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTLNAMESLE, new Point(240, 140), new Dimension(220, 22));
        oDCAgentLNameSLE.HyperLabel = new HyperLabel(new __Symbol("AgentLNameSLE"), "Agent LName");
        oDCAgentSuffixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTSUFFIXSLE, new Point(240, 166), new Dimension(220, 22));
        oDCAgentSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("AgentSuffixSLE"), "Agent Suffix");
        oDCAgentAddrSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTADDRSLE, new Point(240, 192), new Dimension(220, 22));
        oDCAgentAddrSLE.HyperLabel = new HyperLabel(new __Symbol("AgentAddrSLE"), "Agent Addr");
        oDCAgentCitySLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTCITYSLE, new Point(240, 218), new Dimension(220, 22));
        oDCAgentCitySLE.HyperLabel = new HyperLabel(new __Symbol("AgentCitySLE"), "Agent City");
        oDCAgentStateSLE = new XStateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTSTATESLE, new Point(240, 244), new Dimension(220, 22));
        oDCAgentStateSLE.HyperLabel = new HyperLabel(new __Symbol("AgentStateSLE"), "Agent State");
        oDCAgentZipSLE = new XZipcodeSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTZIPSLE, new Point(240, 270), new Dimension(220, 22));
        oDCAgentZipSLE.HyperLabel = new HyperLabel(new __Symbol("AgentZipSLE"), "Agent Zip");
        oDCAgentPhoneSLE = new XPhoneSLE(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTPHONESLE, new Point(240, 296), new Dimension(220, 22));
        oDCAgentPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("AgentPhoneSLE"), "Agent Phone");
        // The agent labels begin at y 322, right after the agent phone field at 296, keeping the
        // 26 pixel step.
        oDCAgentPrefixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTPREFIXFX, new Point(240, 322), new Dimension(220, 20), "Agent Prefix");
        oDCAgentPrefixFx.HyperLabel = new HyperLabel(new __Symbol("AgentPrefixFx"), "Agent Prefix");
        oDCAgentFNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTFNAMEFX, new Point(240, 348), new Dimension(220, 20), "Agent FName");
        oDCAgentFNameFx.HyperLabel = new HyperLabel(new __Symbol("AgentFNameFx"), "Agent FName");
        oDCAgentMNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTMNAMEFX, new Point(240, 374), new Dimension(220, 20), "Agent MName");
        oDCAgentMNameFx.HyperLabel = new HyperLabel(new __Symbol("AgentMNameFx"), "Agent MName");
        oDCAgentLNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTLNAMEFX, new Point(240, 400), new Dimension(220, 20), "Agent LName");
        oDCAgentLNameFx.HyperLabel = new HyperLabel(new __Symbol("AgentLNameFx"), "Agent LName");
        oDCAgentSuffixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTSUFFIXFX, new Point(240, 426), new Dimension(220, 20), "Agent Suffix");
        oDCAgentSuffixFx.HyperLabel = new HyperLabel(new __Symbol("AgentSuffixFx"), "Agent Suffix");
        oDCAgentAddrFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTADDRFX, new Point(240, 452), new Dimension(220, 20), "Agent Addr");
        oDCAgentAddrFx.HyperLabel = new HyperLabel(new __Symbol("AgentAddrFx"), "Agent Addr");
        // The last four controls overflow into the third column at x 470. Two more labels come
        // first, at y 10 and 36, then the two group boxes.
        oDCAgentAreaFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTAREAFX, new Point(470, 10), new Dimension(220, 20), "Agent Area");
        oDCAgentAreaFx.HyperLabel = new HyperLabel(new __Symbol("AgentAreaFx"), "Agent Area");
        // CustAddrFx sits in the third column, away from the customer fields in the first. A
        // control's position here follows only its place in the creation order, not which field it
        // describes.
        oDCCustAddrFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTADDRFX, new Point(470, 36), new Dimension(220, 20), "Cust Addr");
        oDCCustAddrFx.HyperLabel = new HyperLabel(new __Symbol("CustAddrFx"), "Cust Addr");
        // Each group box gets the same 220 by 20 cell as a label, one grid slot each, at y 62 and
        // y 88.
        oDCCustodianGB = new VO.GroupBox(this, AlvaFen.FecForm1ControlIds.TABFORM5_CUSTODIANGB, new Point(470, 62), new Dimension(220, 20), "Custodian");
        oDCCustodianGB.HyperLabel = new HyperLabel(new __Symbol("CustodianGB"), "Custodian");
        oDCAgentGB = new VO.GroupBox(this, AlvaFen.FecForm1ControlIds.TABFORM5_AGENTGB, new Point(470, 88), new Dimension(220, 20), "Agent");
        oDCAgentGB.HyperLabel = new HyperLabel(new __Symbol("AgentGB"), "Agent");
        // __PlainLayout runs only after every control above exists, and PostInit comes last with
        // the original args. Whatever PostInit does therefore acts on the fully built set of
        // controls.
        __PlainLayout();
        PostInit(args);
    }
}
