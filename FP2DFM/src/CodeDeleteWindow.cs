using XSharp;
using XSharp.Internal;
using VO;

/// <summary>
/// The dialog the code windows open before deleting a code (CodeCodeWindow:PBDelete,
/// AccountCodeWindow:PBDelete): it shows the code (CodeName) of the kind named by CaseLine and
/// answers through the owner's CanDelete, which the caller reads once the dialog is closed.
/// Start confirms the deletion; Cancel leaves the code in place.
/// </summary>
public partial class CodeDeleteWindow : XDialogWindow
{
    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancelAbort;
    protected XFixedText oDCFxInfo;
    protected XFixedText oDCCodeFx;
    protected XFixedText oDCFxCode;
    protected XProgressBar oDCPrintBar;

    protected string cCodeName = "";
    protected __Symbol sCaseLine;

    public virtual __Usual CodeName
    {
        get { return cCodeName; }
        set
        {
            cCodeName = (string)value;
            oDCFxCode.Caption = XSharp.Core.Functions.RTrim(cCodeName);
        }
    }

    public virtual __Usual CaseLine
    {
        get { return sCaseLine; }
        set
        {
            sCaseLine = (__Symbol)value;
            oDCFxInfo.Caption = "Delete this " + XSharp.Core.Functions.Lower((string)sCaseLine) + " code?";
        }
    }

    /// <summary>The answer starts as "keep the code", so closing the dialog any other way deletes nothing.</summary>
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "CanDelete", false);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] args)
    {
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "CanDelete", true);
        EndDialog(1);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBCancelAbort(params __Usual[] args)
    {
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "CanDelete", false);
        EndDialog(0);
        return __Usual._NIL;
    }
}
