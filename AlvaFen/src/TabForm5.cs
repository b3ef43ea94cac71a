/*
 * Backs a tab page holding two parallel sets of entry controls, the Cust edits and the Agent
 * edits. Each set has name parts, address, city, state, zip, phone and title, and the page also
 * has XFixedText10 and group-box fields. Private Get... methods return each edit control wrapped
 * in an XSharp.__Usual, and read-only virtual properties of the same names expose them. CustName
 * and AgentName instead build a string from the live text of five name edits through
 * ZipCodes.Functions.XMakeName, so they change as the user types. PostInit dereferences the zip
 * edits, so it must run after the controls are assigned; it ties each zip edit to the state edit
 * of its own group.
 */
using System;
using System.Linq;
using XSharp;
using VO;

public partial class TabForm5 : XTabPage {
    
    /// <summary>
    /// The Prefix, FName, MName, LName and Suffix edits belong to the Cust group but carry no Cust
    /// in their names; GetCustName reads their Buffer text in that order.
    /// </summary>
    protected XTextSLE oDCPrefixSLE;
    
    protected XTextSLE oDCFNameSLE;
    
    protected XTextSLE oDCMNameSLE;
    
    protected XTextSLE oDCLNameSLE;
    
    protected XTextSLE oDCSuffixSLE;
    
    protected XTextSLE oDCCustAddrSLE;
    
    protected XTextSLE oDCCustCitySLE;
    
    /// <summary>
    /// State edit of the Cust group; PostInit assigns it to oDCCustZipSLE.StateSLE.
    /// </summary>
    protected XStateSLE oDCCustStateSLE;
    
    protected XZipcodeSLE oDCCustZipSLE;
    
    protected XPhoneSLE oDCCustPhoneSLE;
    
    protected XTextSLE oDCCustTitleSLE;
    
    protected XFixedText10 oDCPrefixFx;
    
    protected XFixedText10 oDCFNameFx;
    
    protected XFixedText10 oDCMNameFx;
    
    protected XFixedText10 oDCLNameFx;
    
    protected XFixedText10 oDCSuffixFx;
    
    protected XFixedText10 oDCCustAreaFx;
    
    protected XFixedText10 oDCCustTitleFx;
    
    protected XFixedText10 oDCAgentTitleFx;
    
    /// <summary>
    /// The Agent edits from here to oDCAgentPhoneSLE match the Cust edits one for one, and
    /// GetAgentName reads the Prefix through Suffix ones.
    /// </summary>
    protected XTextSLE oDCAgentTitleSLE;
    
    protected XTextSLE oDCAgentPrefixSLE;
    
    protected XTextSLE oDCAgentFNameSLE;
    
    protected XTextSLE oDCAgentMNameSLE;
    
    protected XTextSLE oDCAgentLNameSLE;
    
    protected XTextSLE oDCAgentSuffixSLE;
    
    protected XTextSLE oDCAgentAddrSLE;
    
    protected XTextSLE oDCAgentCitySLE;
    
    /// <summary>
    /// Agent state edit, which PostInit pairs with oDCAgentZipSLE and never with the Cust zip edit.
    /// </summary>
    protected XStateSLE oDCAgentStateSLE;
    
    protected XZipcodeSLE oDCAgentZipSLE;
    
    protected XPhoneSLE oDCAgentPhoneSLE;
    
    protected XFixedText10 oDCAgentPrefixFx;
    
    protected XFixedText10 oDCAgentFNameFx;
    
    protected XFixedText10 oDCAgentMNameFx;
    
    protected XFixedText10 oDCAgentLNameFx;
    
    protected XFixedText10 oDCAgentSuffixFx;
    
    protected XFixedText10 oDCAgentAddrFx;
    
    protected XFixedText10 oDCAgentAreaFx;
    
    protected XFixedText10 oDCCustAddrFx;
    
    protected VO.GroupBox oDCCustodianGB;
    
    protected VO.GroupBox oDCAgentGB;
    
    /// <summary>
    /// Each Get...SLE method returns the control object itself, not its text, wrapped in an
    /// XSharp.__Usual; the outer cast is to the same type and changes nothing.
    /// </summary>
    private XSharp.__Usual GetAgentAddrSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentAddrSLE);
    }
    
    private XSharp.__Usual GetAgentCitySLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentCitySLE);
    }
    
    private XSharp.__Usual GetAgentFNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentFNameSLE);
    }
    
    private XSharp.__Usual GetAgentLNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentLNameSLE);
    }
    
    private XSharp.__Usual GetAgentMNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentMNameSLE);
    }
    
    private XSharp.__Usual GetAgentName() {
        // Recomputed on every read. It takes the current Buffer of the Agent Prefix, FName, MName,
        // LName and Suffix edits, in that order, and passes them to XMakeName with the byte
        // constants 38 and 1. The title edit is not part of the name. Each field is cast to
        // XSingleLineEdit to reach Buffer, so all five must be non-null when this runs.
        return (XSharp.__Usual)((XSharp.__Usual)ZipCodes.Functions.XMakeName((string)((XSingleLineEdit)this.oDCAgentPrefixSLE).Buffer, (string)((XSingleLineEdit)this.oDCAgentFNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCAgentMNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCAgentLNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCAgentSuffixSLE).Buffer, ((byte)(38)), ((byte)(1))));
    }
    
    private XSharp.__Usual GetAgentPhoneSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentPhoneSLE);
    }
    
    private XSharp.__Usual GetAgentPrefixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentPrefixSLE);
    }
    
    private XSharp.__Usual GetAgentStateSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentStateSLE);
    }
    
    private XSharp.__Usual GetAgentSuffixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentSuffixSLE);
    }
    
    private XSharp.__Usual GetAgentTitleSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentTitleSLE);
    }
    
    private XSharp.__Usual GetAgentZipSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAgentZipSLE);
    }
    
    private XSharp.__Usual GetCustAddrSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCCustAddrSLE);
    }
    
    private XSharp.__Usual GetCustCitySLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCCustCitySLE);
    }
    
    private XSharp.__Usual GetCustName() {
        // Same call shape as GetAgentName, but over the Cust group's Prefix through Suffix edits,
        // with the same constants 38 and 1; change both together to keep the two names formatted
        // alike.
        return (XSharp.__Usual)((XSharp.__Usual)ZipCodes.Functions.XMakeName((string)((XSingleLineEdit)this.oDCPrefixSLE).Buffer, (string)((XSingleLineEdit)this.oDCFNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCMNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCLNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCSuffixSLE).Buffer, ((byte)(38)), ((byte)(1))));
    }
    
    private XSharp.__Usual GetCustPhoneSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCCustPhoneSLE);
    }
    
    private XSharp.__Usual GetCustStateSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCCustStateSLE);
    }
    
    private XSharp.__Usual GetCustTitleSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCCustTitleSLE);
    }
    
    private XSharp.__Usual GetCustZipSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCCustZipSLE);
    }
    
    private XSharp.__Usual GetFNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCFNameSLE);
    }
    
    private XSharp.__Usual GetLNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCLNameSLE);
    }
    
    private XSharp.__Usual GetMNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCMNameSLE);
    }
    
    private XSharp.__Usual GetPrefixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCPrefixSLE);
    }
    
    private XSharp.__Usual GetSuffixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCSuffixSLE);
    }
    
    /// <summary>
    /// PostInit takes its arguments as one params array in the Clipper calling convention, and the
    /// names listed in the attribute are mapped by position. A null array counts as 0, each name
    /// past the count becomes NIL, and any argument past the fourth is ignored. For example, a call
    /// with two arguments fills oWindow and iCtlID and leaves oServer and uExtra NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override XSharp.__Usual PostInit([System.Runtime.CompilerServices.CompilerGenerated()] params XSharp.__Usual[] x) {
        int @in;
        if ((x == null)) {
            @in = 0;
        }
        else {
            // For an array this equals its Length.
            @in = System.Linq.Enumerable.Count(x);
        }
        XSharp.__Usual oWindow;
        if ((@in < 1)) {
            oWindow = XSharp.__Usual._NIL;
        }
        else {
            oWindow = x[0];
        }
        XSharp.__Usual iCtlID;
        if ((@in < 2)) {
            iCtlID = XSharp.__Usual._NIL;
        }
        else {
            iCtlID = x[1];
        }
        XSharp.__Usual oServer;
        if ((@in < 3)) {
            oServer = XSharp.__Usual._NIL;
        }
        else {
            oServer = x[2];
        }
        XSharp.__Usual uExtra;
        if ((@in < 4)) {
            uExtra = XSharp.__Usual._NIL;
        }
        else {
            uExtra = x[3];
        }
        // Links each zip edit to the state edit of the same group, Cust to Cust and Agent to
        // Agent. Both fields must already be assigned or the member access throws a
        // NullReferenceException.
        this.oDCCustZipSLE.StateSLE = ((XSharp.__Usual)this.oDCCustStateSLE);
        this.oDCAgentZipSLE.StateSLE = ((XSharp.__Usual)this.oDCAgentStateSLE);
        // Returns NIL whatever the arguments are.
        return XSharp.__Usual._NIL;
    }
    
    /// <summary>
    /// Each property below is read-only and only delegates to its private Get... method; because
    /// they are virtual, a subclass can override one without touching the getter.
    /// </summary>
    public virtual XSharp.__Usual AgentAddrSLE {
        get {
            return this.GetAgentAddrSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentCitySLE {
        get {
            return this.GetAgentCitySLE();
        }
    }
    
    public virtual XSharp.__Usual AgentFNameSLE {
        get {
            return this.GetAgentFNameSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentLNameSLE {
        get {
            return this.GetAgentLNameSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentMNameSLE {
        get {
            return this.GetAgentMNameSLE();
        }
    }
    
    /// <summary>
    /// Built fresh from the Agent name edits on each read, so two reads separated by an edit can
    /// differ.
    /// </summary>
    public virtual XSharp.__Usual AgentName {
        get {
            return this.GetAgentName();
        }
    }
    
    public virtual XSharp.__Usual AgentPhoneSLE {
        get {
            return this.GetAgentPhoneSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentPrefixSLE {
        get {
            return this.GetAgentPrefixSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentStateSLE {
        get {
            return this.GetAgentStateSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentSuffixSLE {
        get {
            return this.GetAgentSuffixSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentTitleSLE {
        get {
            return this.GetAgentTitleSLE();
        }
    }
    
    public virtual XSharp.__Usual AgentZipSLE {
        get {
            return this.GetAgentZipSLE();
        }
    }
    
    public virtual XSharp.__Usual CustAddrSLE {
        get {
            return this.GetCustAddrSLE();
        }
    }
    
    public virtual XSharp.__Usual CustCitySLE {
        get {
            return this.GetCustCitySLE();
        }
    }
    
    /// <summary>
    /// Built fresh from the Cust name edits on each read through GetCustName.
    /// </summary>
    public virtual XSharp.__Usual CustName {
        get {
            return this.GetCustName();
        }
    }
    
    public virtual XSharp.__Usual CustPhoneSLE {
        get {
            return this.GetCustPhoneSLE();
        }
    }
    
    public virtual XSharp.__Usual CustStateSLE {
        get {
            return this.GetCustStateSLE();
        }
    }
    
    public virtual XSharp.__Usual CustTitleSLE {
        get {
            return this.GetCustTitleSLE();
        }
    }
    
    public virtual XSharp.__Usual CustZipSLE {
        get {
            return this.GetCustZipSLE();
        }
    }
    
    /// <summary>
    /// FNameSLE, LNameSLE, MNameSLE, PrefixSLE and SuffixSLE expose the Cust group's name edits;
    /// the Agent ones carry the Agent prefix.
    /// </summary>
    public virtual XSharp.__Usual FNameSLE {
        get {
            return this.GetFNameSLE();
        }
    }
    
    public virtual XSharp.__Usual LNameSLE {
        get {
            return this.GetLNameSLE();
        }
    }
    
    public virtual XSharp.__Usual MNameSLE {
        get {
            return this.GetMNameSLE();
        }
    }
    
    public virtual XSharp.__Usual PrefixSLE {
        get {
            return this.GetPrefixSLE();
        }
    }
    
    public virtual XSharp.__Usual SuffixSLE {
        get {
            return this.GetSuffixSLE();
        }
    }
}
