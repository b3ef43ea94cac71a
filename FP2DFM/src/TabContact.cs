/*
 * Sets up a tab page with two matching blocks of contact fields: prefix, first, middle and last
 * name, suffix, address, city, state, zip, phone and email. It exposes each input control through
 * a late-bound property. PostInit gives every input field the parent window's FxHelp object, and
 * gives some fields a help message in ParentMs. PostInit dereferences every input field, so it
 * must run after those controls exist. The group boxes and fixed-text labels are declared as
 * fields but nothing else in this file reads or changes them.
 */
using System.Runtime.InteropServices;
using XSharp;
using VO;
#pragma warning disable 1591

public partial class TabContact : XTabPage
{
    /// <summary>
    /// The T-prefixed fields and the unprefixed address, city, state and zip fields form the first
    /// block; PostInit's messages describe the unprefixed address fields as the Treasurer's.
    /// </summary>
    protected XPrefixSLE oDCTPrefixSLE;
    protected XTextSLE oDCTFNameSLE;
    protected XTextSLE oDCTMNameSLE;
    protected XTextSLE oDCTLNameSLE;
    protected XTextSLE oDCTSuffixSLE;
    protected XTextSLE oDCAddressSLE;
    protected XTextSLE oDCCitySLE;
    protected XStateSLE oDCStateSLE;
    protected XTextSLE oDCZipSLE;
    protected XPhoneSLE oDCTPhoneSLE;
    protected XTextSLE oDCTEmailSLE;
    /// <summary>
    /// The A-prefixed fields repeat the same kinds of input, and PostInit treats them the same way,
    /// except that their messages don't name the Treasurer.
    /// </summary>
    protected XPrefixSLE oDCAPrefixSLE;
    protected XTextSLE oDCAFNameSLE;
    protected XTextSLE oDCAMNameSLE;
    protected XTextSLE oDCALNameSLE;
    protected XTextSLE oDCASuffixSLE;
    protected XTextSLE oDCAAddressSLE;
    protected XTextSLE oDCACitySLE;
    protected XStateSLE oDCAStateSLE;
    protected XTextSLE oDCAZipSLE;
    protected XPhoneSLE oDCAPhoneSLE;
    protected XTextSLE oDCAEmailSLE;
    protected GroupBox oDCGroupBox1;
    protected GroupBox oDCGroupBox2;
    protected XFixedText10 oDCFixedText2;
    protected XFixedText10 oDCFixedText3;
    protected XFixedText10 oDCTPhoneFx;
    protected XFixedText10 oDCTEmailFx;
    protected XFixedText10 oDCAPhoneFx;
    protected XFixedText10 oDCAEmailFx;
    protected XFixedText10 oDCFixedText4;
    protected XFixedText10 oDCFixedText7;
    protected XFixedText10 oDCASuffixFx;
    protected XFixedText10 oDCALastNameFx;
    protected XFixedText10 oDCAMidNameFx;
    protected XFixedText10 oDCAFirstNameFx;
    protected XFixedText10 oDCAPrefixFx;
    protected XFixedText10 oDCTSuffixFx;
    protected XFixedText10 oDCTLastNameFx;
    protected XFixedText10 oDCTMidNameFx;
    protected XFixedText10 oDCTFirstNameFx;
    protected XFixedText10 oDCTPrefixFx;

    /// <include file="Gui.xml" path="doc/TabContact.PostInit/*" />
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Each of the 22 input fields reads its ParentFx from the FxHelp member of oParentWD,
        // looked up by name at run time. The parent window must therefore expose FxHelp when
        // PostInit runs; a missing member shows up only when these lines execute.
        oDCTPrefixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCTFNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCTMNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCTLNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCTSuffixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAddressSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCitySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCStateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCZipSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCTPhoneSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCTEmailSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAPrefixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAFNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAMNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCALNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCASuffixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAAddressSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCACitySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAStateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAZipSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAPhoneSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAEmailSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        // The '"' characters are concatenated to put literal double quotes around each example,
        // giving the text Enter the prefix, such as "Mr." or "Dr.".
        oDCTPrefixSLE.ParentMs = "Enter the prefix, such as " + '"' + "Mr." + '"' + " or " + '"' + "Dr." + '"';
        oDCTSuffixSLE.ParentMs = "Enter the suffix, such as " + '"' + "Jr." + '"' + " or " + '"' + "MD" + '"';
        // Only the prefix, suffix, address, city, state and zip fields of both blocks get a
        // ParentMs here; the name, phone and email fields keep whatever message they already
        // carry.
        oDCAddressSLE.ParentMs = "Enter the Treasurer's address.  In most states, this would be the residence address.";
        oDCCitySLE.ParentMs = "Enter the Treasurer's city.";
        oDCStateSLE.ParentMs = "Enter the Treasurer's state.  Hit <Spacebar> to leave blank.";
        oDCZipSLE.ParentMs = "Enter the Treasurer's zip code.";
        oDCAPrefixSLE.ParentMs = "Enter the prefix, such as " + '"' + "Mr." + '"' + " or " + '"' + "Dr." + '"';
        oDCASuffixSLE.ParentMs = "Enter the suffix, such as " + '"' + "Jr." + '"' + " or " + '"' + "MD" + '"';
        oDCAAddressSLE.ParentMs = "Enter the address.  In most states, this would be the residence address.";
        oDCACitySLE.ParentMs = "Enter the city.";
        oDCAStateSLE.ParentMs = "Enter a valid two-letter state code.  Hit <Spacebar> to leave blank.";
        oDCAZipSLE.ParentMs = "Enter the zip code.";
        return __Usual._NIL;
    }

    /// <summary>
    /// Each property wraps its control in a new __Usual on every read, so other code can reach a
    /// control by name through late binding, the way TabEntity reaches TabState's JurisSLE.
    /// </summary>
    public virtual __Usual AAddressSLE => new __Usual(oDCAAddressSLE);

    public virtual __Usual ACitySLE => new __Usual(oDCACitySLE);

    /// <summary>
    /// AddressSLE, CitySLE, StateSLE and ZipSLE have no T prefix, yet PostInit's messages label
    /// them as the Treasurer's.
    /// </summary>
    public virtual __Usual AddressSLE => new __Usual(oDCAddressSLE);

    public virtual __Usual AEmailSLE => new __Usual(oDCAEmailSLE);

    public virtual __Usual AFNameSLE => new __Usual(oDCAFNameSLE);

    public virtual __Usual ALNameSLE => new __Usual(oDCALNameSLE);

    public virtual __Usual AMNameSLE => new __Usual(oDCAMNameSLE);

    public virtual __Usual APhoneSLE => new __Usual(oDCAPhoneSLE);

    public virtual __Usual APrefixSLE => new __Usual(oDCAPrefixSLE);

    public virtual __Usual AStateSLE => new __Usual(oDCAStateSLE);

    public virtual __Usual ASuffixSLE => new __Usual(oDCASuffixSLE);

    public virtual __Usual AZipSLE => new __Usual(oDCAZipSLE);

    public virtual __Usual CitySLE => new __Usual(oDCCitySLE);

    public virtual __Usual StateSLE => new __Usual(oDCStateSLE);

    public virtual __Usual TEmailSLE => new __Usual(oDCTEmailSLE);

    public virtual __Usual TFNameSLE => new __Usual(oDCTFNameSLE);

    public virtual __Usual TLNameSLE => new __Usual(oDCTLNameSLE);

    public virtual __Usual TMNameSLE => new __Usual(oDCTMNameSLE);

    public virtual __Usual TPhoneSLE => new __Usual(oDCTPhoneSLE);

    public virtual __Usual TPrefixSLE => new __Usual(oDCTPrefixSLE);

    public virtual __Usual TSuffixSLE => new __Usual(oDCTSuffixSLE);

    /// <summary>
    /// No property is given for the group boxes or fixed-text labels, so late-bound lookups can
    /// reach only the input fields.
    /// </summary>
    public virtual __Usual ZipSLE => new __Usual(oDCZipSLE);
}
