/*
 * Tab page that exposes its multi-line note editor and, after initialization, attaches that editor
 * to the parent window's help-text control.
 */
using VO;
using XSharp;
using ZipCodes;

public partial class TabPacNote : XTabPage
{
    protected XMultiLineEdit oDCNoteMLE;
    protected VO.FixedText oDCNotepadFx;
    protected __Array aLinkHeader;
    protected __Array aLinkData;

    public virtual __Usual NoteMLE
    {
        get { return oDCNoteMLE; }
    }

    // Arguments: oWindow, iCtlID, oServer, uExtra
    public override __Usual PostInit(params __Usual[] args)
    {
        // FxHelp is looked up by name at runtime, so the parent window must provide it before
        // PostInit runs.
        oDCNoteMLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        return __Usual._NIL;
    }
}
