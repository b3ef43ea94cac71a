/*
 * Sets up the email settings tab page once its controls exist. PostInit points each entry
 * control's ParentFx at the parent window's FxHelp variable. It also appends an extra note to the
 * SMTP field's ParentMs text and empties the password field. The read-only properties then hand
 * the controls to callers as usual values.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using usual = XSharp.__Usual;

#pragma warning disable 1591

public partial class TABEMAIL : XTabPage
{
    protected XTextSLE? oDCNameSLE;
    protected XTextSLE? oDCFromSLE;
    protected XTextSLE? oDCReplySLE;
    protected XTextSLE? oDCSmtpSLE;
    protected XMultiLineEdit? oDCSignMLE;
    /// <summary>
    /// Declared as a number edit, but PostInit reaches it through a cast to XSingleLineEdit to set
    /// ParentFx.
    /// </summary>
    protected XNumberSLE? oDCPortSLE;
    protected VO.CheckBox? oDCSecureCBX;
    protected XSingleLineEdit? oDCAccountSLE;
    protected XSingleLineEdit? oDCPasswordSLE;
    protected XPushButton? oCCPBTest;
    protected XFixedText? oDCNameFx;
    protected XFixedText? oDCFxLabel1;
    protected XFixedText? oDCFxLabel2;
    protected XFixedText? oDCFxLabel3;
    protected XFixedText? oDCFxLabel4;
    protected XFixedText? oDCFxHelp;
    protected VO.FixedText? oDCPasswordFx;
    protected VO.FixedText? oDCUserFx;
    protected VO.FixedText? oDCPortFx;
    protected VO.GroupBox? oDCUser_GB;

[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })] 
public override usual PostInit(params usual[] x)
{
    // A null argument array gives a length of 0, so every missing trailing argument becomes NIL;
    // with two arguments, for example, uExtra is NIL.
    int len = (x?.Length ?? 0);
    var oWindow = len>=1 ? x![0] : usual._NIL;
    var iCtlID = len>=2 ? x![1] : usual._NIL;
    var uExtra = len>=3 ? x![2] : usual._NIL;
    ((XSingleLineEdit)this.oDCNameSLE!).ParentFx = IVarGet(oParentWD, "FxHelp");
	((XSingleLineEdit)this.oDCFromSLE!).ParentFx = IVarGet(oParentWD, "FxHelp");
	((XSingleLineEdit)this.oDCReplySLE!).ParentFx = IVarGet(oParentWD, "FxHelp");
	((XSingleLineEdit)this.oDCSmtpSLE!).ParentFx = IVarGet(oParentWD, "FxHelp");
	// FxHelp is fetched by name through IVarGet once per control, so oParentWD must already be set
	// and expose an FxHelp variable when PostInit runs.
	this.oDCSignMLE!.ParentFx = IVarGet(oParentWD, "FxHelp");
	((XSingleLineEdit)this.oDCSmtpSLE!).ParentMs = ((VO.Control) ((XSingleLineEdit)this.oDCSmtpSLE!)).ToolTipText + (usual)"  Note to AOL users: this probably won't work.  You can use AOL to connect to the Internet, but you cannot use AOL as your email server.";
	((XSingleLineEdit)this.oDCPortSLE!).ParentFx = IVarGet(oParentWD, "FxHelp");
	this.oDCAccountSLE!.ParentFx = IVarGet(oParentWD, "FxHelp");
	this.oDCPasswordSLE!.ParentFx = IVarGet(oParentWD, "FxHelp");
	// Space(0) yields an empty string, so the password box starts blank each time the page is
	// initialised, whatever its buffer held before.
	this.oDCPasswordSLE!.Buffer = XSharp.Core.Functions.Space(0);
    return usual._NIL;
}
    /// <summary>
    /// Each accessor returns its control wrapped as a usual, so late-bound callers can reach the
    /// controls by name.
    /// </summary>
    public virtual usual AccountSLE { get => this.oDCAccountSLE!;  }
    public virtual usual FromSLE { get => this.oDCFromSLE!;  }
    public virtual usual NameSLE { get => this.oDCNameSLE!;  }
    public virtual usual PortSLE { get => this.oDCPortSLE!;  }
    public virtual usual ReplySLE { get => this.oDCReplySLE!;  }
    public virtual usual SecureCBX { get => this.oDCSecureCBX!;  }
    public virtual usual SignMLE { get => this.oDCSignMLE!;  }
    public virtual usual SmtpSLE { get => this.oDCSmtpSLE!;  }
}
#pragma warning restore 1591
