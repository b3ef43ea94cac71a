/*
 * Card details dialog that exposes its card type, number, expiry, security and authorisation edit
 * controls as read-only USUAL properties. Each property calls a private getter that returns the
 * control field. PostInit links four of the edits to one shared help-text control.
 */
using XSharp.Internal;
using USUAL = XSharp.__Usual;

/// <summary>
/// The CardInfoDiag class.
/// </summary>
public partial class CardInfoDiag : XDialogWindow
{
    protected XCardTypeSLE oDCCardTypeSLE;
    protected XTextSLE oDCCardNumSLE;
    protected XExpSLE oDCExpSLE;
    protected XExpSLE oDCSecuritySLE;
    protected XTextSLE oDCAuthSLE;
    protected XHelpText oDCFxHelp;
    protected XFixedTextBold oDCTypeFx;
    protected XFixedTextBold oDCNumberFx;
    protected XFixedTextBold oDCExpFx;
    protected XFixedTextBold oDCSecurityFx;
    protected XFixedTextBold oDCAuthFx;
    /// <summary>
    /// Callers get the edit control object itself, not its text.
    /// </summary>
    public virtual USUAL AuthSLE { get => GetAuthSLE(); }
    public virtual USUAL CardNumSLE { get => GetCardNumSLE(); }
    public virtual USUAL CardTypeSLE { get => GetCardTypeSLE(); }
    public virtual USUAL ExpSLE { get => GetExpSLE(); }
    public virtual USUAL SecuritySLE { get => GetSecuritySLE(); }
    private USUAL GetAuthSLE()
    {
        return this.oDCAuthSLE;
    }
    private USUAL GetCardNumSLE()
    {
        return this.oDCCardNumSLE;
    }
    private USUAL GetCardTypeSLE()
    {
        return this.oDCCardTypeSLE;
    }
    private USUAL GetExpSLE()
    {
        return this.oDCExpSLE;
    }
    private USUAL GetSecuritySLE()
    {
        return this.oDCSecuritySLE;
    }
    /// <summary>
    /// The card type, expiry, number and authorisation edits all get oDCFxHelp as ParentFx, so they
    /// share one help-text control.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override USUAL PostInit(params USUAL[] x)
    {
        ((XSingleLineEdit)this.oDCCardTypeSLE).ParentFx = this.oDCFxHelp;
        ((XSingleLineEdit)this.oDCExpSLE).ParentFx = this.oDCFxHelp;
        ((XSingleLineEdit)this.oDCCardNumSLE).ParentFx = this.oDCFxHelp;
        ((XSingleLineEdit)this.oDCAuthSLE).ParentFx = this.oDCFxHelp;
        return USUAL._NIL;
    }
}
