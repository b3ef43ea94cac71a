/*
 * Backs a tab page with two parallel groups of entry controls, the T-prefixed edits and the
 * A-prefixed edits. Each group holds prefix, name parts, address, city, state, zip, phone and
 * title, and the page also has XFixedText10 and XGroupBox fields. Private Get... methods return
 * each edit control wrapped in an XSharp.__Usual, and read-only virtual properties of the same
 * names expose them. Each group also yields two composed names from the live text of its five name
 * edits, one through ZipCodes.Functions.XMakeName and one through ZipCodes.Functions.XFECName, and
 * both are recomputed on every read. PostInit dereferences the zip edits, so it must run after the
 * controls are assigned; it links each zip edit to its own group's state edit.
 */
using System;
using System.Linq;
using XSharp;
using VO;

public partial class TabForm6 : XTabPage {
    
    /// <summary>
    /// The prefix edit is an XPrefixSLE here, unlike the other name parts; the name getters still
    /// cast it to XSingleLineEdit to read its Buffer.
    /// </summary>
    protected XPrefixSLE oDCTPrefixSLE;
    
    protected XTextSLE oDCTFNameSLE;
    
    protected XTextSLE oDCTMNameSLE;
    
    protected XTextSLE oDCTLNameSLE;
    
    protected XTextSLE oDCTSuffixSLE;
    
    protected XTextSLE oDCTAddressSLE;
    
    protected XTextSLE oDCTCitySLE;
    
    /// <summary>
    /// PostInit assigns this to oDCTZipSLE.StateSLE.
    /// </summary>
    protected XStateSLE oDCTStateSLE;
    
    protected XZipcodeSLE oDCTZipSLE;
    
    protected XPhoneSLE oDCTPhoneSLE;
    
    protected XTextSLE oDCTTitleSLE;
    
    /// <summary>
    /// The A-prefixed edits from here to oDCATitleSLE match the T-prefixed ones field for field and
    /// feed GetATreasName and GetATreasFECName.
    /// </summary>
    protected XPrefixSLE oDCAPrefixSLE;
    
    protected XTextSLE oDCAFNameSLE;
    
    protected XTextSLE oDCAMNameSLE;
    
    protected XTextSLE oDCALNameSLE;
    
    protected XTextSLE oDCASuffixSLE;
    
    protected XTextSLE oDCAAddressSLE;
    
    protected XTextSLE oDCACitySLE;
    
    protected XStateSLE oDCAStateSLE;
    
    protected XZipcodeSLE oDCAZipSLE;
    
    protected XPhoneSLE oDCAPhoneSLE;
    
    protected XTextSLE oDCATitleSLE;
    
    protected XFixedText10 oDCTPrefixFx;
    
    protected XFixedText10 oDCTFirstNameFx;
    
    protected XFixedText10 oDCTMiddleNameFx;
    
    protected XFixedText10 oDCTLastNameFx;
    
    protected XFixedText10 oDCTSuffixFx;
    
    protected XFixedText10 oDCTAddrFx;
    
    protected XFixedText10 oDCTPhoneFx;
    
    protected XFixedText10 oDCTTitleFx;
    
    protected XFixedText10 oDCAPrefixFx;
    
    protected XFixedText10 oDCAFirstNameFx;
    
    protected XFixedText10 oDCAMiddleNameFx;
    
    protected XFixedText10 oDCALastNameFx;
    
    protected XFixedText10 oDCASuffixFx;
    
    protected XFixedText10 oDCAAddrFx;
    
    protected XFixedText10 oDCAPhoneFx;
    
    protected XFixedText10 oDCATitleFx;
    
    protected XGroupBox oDCTreasurerGB;
    
    protected XGroupBox oDCATreasGB;
    
    /// <summary>
    /// Each Get...SLE method returns the control object itself, not its text, wrapped in an
    /// XSharp.__Usual; the outer cast is to the same type and changes nothing.
    /// </summary>
    private XSharp.__Usual GetAAddressSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAAddressSLE);
    }
    
    private XSharp.__Usual GetACitySLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCACitySLE);
    }
    
    private XSharp.__Usual GetAFNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAFNameSLE);
    }
    
    private XSharp.__Usual GetALNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCALNameSLE);
    }
    
    private XSharp.__Usual GetAMNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAMNameSLE);
    }
    
    private XSharp.__Usual GetAPhoneSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAPhoneSLE);
    }
    
    private XSharp.__Usual GetAPrefixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAPrefixSLE);
    }
    
    private XSharp.__Usual GetAStateSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAStateSLE);
    }
    
    private XSharp.__Usual GetASuffixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCASuffixSLE);
    }
    
    private XSharp.__Usual GetATitleSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCATitleSLE);
    }
    
    private XSharp.__Usual GetATreasFECName() {
        // Reads the current Buffer of the A-prefixed Prefix, FName, MName, LName and Suffix edits
        // in that order. It passes them to XFECName with only the byte 38, whereas the XMakeName
        // calls also pass 1. Every A name edit must be assigned before a read, since each is cast
        // to XSingleLineEdit.
        return (XSharp.__Usual)((XSharp.__Usual)ZipCodes.Functions.XFECName((string)((XSingleLineEdit)this.oDCAPrefixSLE).Buffer, (string)((XSingleLineEdit)this.oDCAFNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCAMNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCALNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCASuffixSLE).Buffer, ((byte)(38))));
    }
    
    private XSharp.__Usual GetATreasName() {
        // Passes the same five A name buffers, in the same order, to XMakeName with 38 and 1,
        // matching the name getters in TabForm5.
        return (XSharp.__Usual)((XSharp.__Usual)ZipCodes.Functions.XMakeName((string)((XSingleLineEdit)this.oDCAPrefixSLE).Buffer, (string)((XSingleLineEdit)this.oDCAFNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCAMNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCALNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCASuffixSLE).Buffer, ((byte)(38)), ((byte)(1))));
    }
    
    private XSharp.__Usual GetAZipSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCAZipSLE);
    }
    
    private XSharp.__Usual GetTAddressSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTAddressSLE);
    }
    
    private XSharp.__Usual GetTCitySLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTCitySLE);
    }
    
    private XSharp.__Usual GetTFNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTFNameSLE);
    }
    
    private XSharp.__Usual GetTLNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTLNameSLE);
    }
    
    private XSharp.__Usual GetTMNameSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTMNameSLE);
    }
    
    private XSharp.__Usual GetTPhoneSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTPhoneSLE);
    }
    
    private XSharp.__Usual GetTPrefixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTPrefixSLE);
    }
    
    private XSharp.__Usual GetTreasFECName() {
        // Although they lack the T prefix, TreasFECName and TreasName read the T-prefixed edits;
        // the A-prefixed group has its own ATreas pair. The argument order and the single constant
        // 38 match GetATreasFECName.
        return (XSharp.__Usual)((XSharp.__Usual)ZipCodes.Functions.XFECName((string)((XSingleLineEdit)this.oDCTPrefixSLE).Buffer, (string)((XSingleLineEdit)this.oDCTFNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCTMNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCTLNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCTSuffixSLE).Buffer, ((byte)(38))));
    }
    
    private XSharp.__Usual GetTreasName() {
        // Calls XMakeName over the T name edits with 38 and 1; keep it in step with GetATreasName
        // so both groups format names alike.
        return (XSharp.__Usual)((XSharp.__Usual)ZipCodes.Functions.XMakeName((string)((XSingleLineEdit)this.oDCTPrefixSLE).Buffer, (string)((XSingleLineEdit)this.oDCTFNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCTMNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCTLNameSLE).Buffer, (string)((XSingleLineEdit)this.oDCTSuffixSLE).Buffer, ((byte)(38)), ((byte)(1))));
    }
    
    private XSharp.__Usual GetTStateSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTStateSLE);
    }
    
    private XSharp.__Usual GetTSuffixSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTSuffixSLE);
    }
    
    private XSharp.__Usual GetTTitleSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTTitleSLE);
    }
    
    private XSharp.__Usual GetTZipSLE() {
        return (XSharp.__Usual)((XSharp.__Usual)oDCTZipSLE);
    }
    
    /// <summary>
    /// Arguments are unpacked as in any Clipper-convention method: a null array counts as 0, each
    /// position past the count becomes NIL, and anything after the fourth is dropped. With three
    /// arguments, for example, oWindow, iCtlID and oServer are filled and uExtra is NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override XSharp.__Usual PostInit([System.Runtime.CompilerServices.CompilerGenerated()] params XSharp.__Usual[] x) {
        int @in;
        if ((x == null)) {
            @in = 0;
        }
        else {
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
        // Pairs the T zip edit with the T state edit and the A zip edit with the A state edit;
        // swapping them would link a group's zip to the other group's state. Both zip fields must
        // be non-null here.
        this.oDCTZipSLE.StateSLE = ((XSharp.__Usual)this.oDCTStateSLE);
        this.oDCAZipSLE.StateSLE = ((XSharp.__Usual)this.oDCAStateSLE);
        // Returns NIL on every path.
        return XSharp.__Usual._NIL;
    }
    
    /// <summary>
    /// Each property from here on is read-only and delegates to its Get... method; reading one
    /// returns the control, not its text.
    /// </summary>
    public virtual XSharp.__Usual AAddressSLE {
        get {
            return this.GetAAddressSLE();
        }
    }
    
    public virtual XSharp.__Usual ACitySLE {
        get {
            return this.GetACitySLE();
        }
    }
    
    public virtual XSharp.__Usual AFNameSLE {
        get {
            return this.GetAFNameSLE();
        }
    }
    
    public virtual XSharp.__Usual ALNameSLE {
        get {
            return this.GetALNameSLE();
        }
    }
    
    public virtual XSharp.__Usual AMNameSLE {
        get {
            return this.GetAMNameSLE();
        }
    }
    
    public virtual XSharp.__Usual APhoneSLE {
        get {
            return this.GetAPhoneSLE();
        }
    }
    
    public virtual XSharp.__Usual APrefixSLE {
        get {
            return this.GetAPrefixSLE();
        }
    }
    
    public virtual XSharp.__Usual AStateSLE {
        get {
            return this.GetAStateSLE();
        }
    }
    
    public virtual XSharp.__Usual ASuffixSLE {
        get {
            return this.GetASuffixSLE();
        }
    }
    
    public virtual XSharp.__Usual ATitleSLE {
        get {
            return this.GetATitleSLE();
        }
    }
    
    /// <summary>
    /// Recomputed on each read from the A name edits, so it tracks their current text.
    /// </summary>
    public virtual XSharp.__Usual ATreasFECName {
        get {
            return this.GetATreasFECName();
        }
    }
    
    public virtual XSharp.__Usual ATreasName {
        get {
            return this.GetATreasName();
        }
    }
    
    public virtual XSharp.__Usual AZipSLE {
        get {
            return this.GetAZipSLE();
        }
    }
    
    public virtual XSharp.__Usual TAddressSLE {
        get {
            return this.GetTAddressSLE();
        }
    }
    
    public virtual XSharp.__Usual TCitySLE {
        get {
            return this.GetTCitySLE();
        }
    }
    
    public virtual XSharp.__Usual TFNameSLE {
        get {
            return this.GetTFNameSLE();
        }
    }
    
    public virtual XSharp.__Usual TLNameSLE {
        get {
            return this.GetTLNameSLE();
        }
    }
    
    public virtual XSharp.__Usual TMNameSLE {
        get {
            return this.GetTMNameSLE();
        }
    }
    
    public virtual XSharp.__Usual TPhoneSLE {
        get {
            return this.GetTPhoneSLE();
        }
    }
    
    public virtual XSharp.__Usual TPrefixSLE {
        get {
            return this.GetTPrefixSLE();
        }
    }
    
    /// <summary>
    /// Built from the T name edits on each access, like TreasName.
    /// </summary>
    public virtual XSharp.__Usual TreasFECName {
        get {
            return this.GetTreasFECName();
        }
    }
    
    public virtual XSharp.__Usual TreasName {
        get {
            return this.GetTreasName();
        }
    }
    
    public virtual XSharp.__Usual TStateSLE {
        get {
            return this.GetTStateSLE();
        }
    }
    
    public virtual XSharp.__Usual TSuffixSLE {
        get {
            return this.GetTSuffixSLE();
        }
    }
    
    public virtual XSharp.__Usual TTitleSLE {
        get {
            return this.GetTTitleSLE();
        }
    }
    
    /// <summary>
    /// Exposes the T zip edit, whose StateSLE PostInit sets to the T state edit.
    /// </summary>
    public virtual XSharp.__Usual TZipSLE {
        get {
            return this.GetTZipSLE();
        }
    }
}
