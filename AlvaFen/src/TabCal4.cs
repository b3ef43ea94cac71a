/*
 * Sets up a signing tab page. PostInit fills the verification text and prepares four
 * date-and-signature pairs. Every date and signature box gets the parent window's FxHelp value and
 * a message. All four date messages match, while the signature messages name who signs. The first
 * names the treasurer or assistant treasurer, the second adds the sponsor's officer to the officer
 * list, and the third and fourth share one text. The properties return the eight editable controls
 * as __Usual values.
 */
using System;
using XSharp;
using VO;

#pragma warning disable 1591

public partial class TabCal4 : XTabPage
{
    protected XFixedText oDCFxVerify;
    protected GroupBox oDCGroupBox1;
    protected GroupBox oDCGroupBox2;
    protected GroupBox oDCGroupBox3;
    protected GroupBox oDCGroupBox4;
    protected FixedText ExampleLabel1;
    protected FixedText ExampleLabel2;
    protected FixedText ExampleLabel3;
    protected FixedText ExampleLabel4;
    protected XDateSLE oDCDate1SLE;
    protected XTextSLE oDCSignature1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XTextSLE oDCSignature2SLE;
    protected XDateSLE oDCDate3SLE;
    protected XTextSLE oDCSignature3SLE;
    protected XDateSLE oDCDate4SLE;
    protected XTextSLE oDCSignature4SLE;
    protected FixedText ExampleLabel5;
    protected FixedText ExampleLabel7;
    protected FixedText ExampleLabel8;
    protected FixedText ExampleLabel6;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Built in two steps. The first sentence ends with two spaces, so the appended
        // certification sentence follows after a two-space gap.
        oDCFxVerify.Buffer = "I have used all reasonable diligence in preparing and reviewing this statement and to the best " +
                             "of my knowledge the information contained herein and in the attached schedules is true and " +
                             "complete.  ";
        // Buffer is read back and the string, cast to __Usual, is added to it. Because the
        // assignment above resets Buffer first, calling PostInit again still yields exactly the
        // two sentences.
        oDCFxVerify.Buffer = oDCFxVerify.Buffer +
                             (__Usual)("I certify under penalty of perjury under the laws of the State of California that the " +
                             "foregoing is true and correct.");
        // Dates and signatures are wired in matching order 1 to 4; the example labels and group
        // boxes get no FxHelp value or message.
        oDCDate1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate3SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate4SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSignature1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSignature2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSignature3SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSignature4SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDate1SLE.ParentMs = "Enter the SIGNATURE DATE.";
        oDCDate2SLE.ParentMs = "Enter the SIGNATURE DATE.";
        oDCDate3SLE.ParentMs = "Enter the SIGNATURE DATE.";
        oDCDate4SLE.ParentMs = "Enter the SIGNATURE DATE.";
        // The signature messages differ by slot; the third and fourth are identical, and only the
        // second lists the sponsor's officer.
        oDCSignature1SLE.ParentMs = "Enter the Treasurer's or Assistant Treasurer's signature as it would be signed on the actual document.";
        oDCSignature2SLE.ParentMs = "Enter the Controlling Officer's, Candidate's, State Measure Proponent's or Sponsor's Officer's signature as it would be signed on the actual document.";
        oDCSignature3SLE.ParentMs = "Enter the Controlling Officer's, Candidate's or State Measure Proponent's signature as it would be signed on the actual document.";
        oDCSignature4SLE.ParentMs = "Enter the Controlling Officer's, Candidate's or State Measure Proponent's signature as it would be signed on the actual document.";

        return __Usual._NIL;
    }

    /// <summary>
    /// Accessors for the four pairs; Date n pairs with Signature n in the order the messages set.
    /// </summary>
    public virtual __Usual Date1SLE
    {
        get { return oDCDate1SLE; }
    }

    public virtual __Usual Date2SLE
    {
        get { return oDCDate2SLE; }
    }

    public virtual __Usual Date3SLE
    {
        get { return oDCDate3SLE; }
    }

    public virtual __Usual Date4SLE
    {
        get { return oDCDate4SLE; }
    }

    public virtual __Usual Signature1SLE
    {
        get { return oDCSignature1SLE; }
    }

    public virtual __Usual Signature2SLE
    {
        get { return oDCSignature2SLE; }
    }

    public virtual __Usual Signature3SLE
    {
        get { return oDCSignature3SLE; }
    }

    public virtual __Usual Signature4SLE
    {
        get { return oDCSignature4SLE; }
    }
}
