// The constructors of the program's base windows XDataWindow and XDialogWindow, which their files
// lack, worked out from the fields their methods read: the owner is the parent window (ParentWD),
// the window may close, the output goes to the display, and a dialog runs XPreShow on its first
// Show (lExecOnce).
using XSharp;
using XSharp.Internal;

public partial class XDataWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public XDataWindow(params __Usual[] args) : base(args)
    {
        oParentWD = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
        aLevelOneWindows = new __Array();
        aChildWindows = new __Array();
        aStructure = new __Array();
        aDataArray = new __Array();
        cCodeName = "";
        cLineLink = "";
        cPrintAll = "";
        cKey = "";
        cClientNo = "";
        cExcelFileName = "";
        cCanCloseSpecialMsg = "";
        sOutDevice = FieldNames._display;
        lCanClose = true;
        lCanClosePW = true;
        lCanCloseSpecial = true;
    }
}

public partial class XDialogWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public XDialogWindow(params __Usual[] args) : base(args)
    {
        oParentWD = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
        aStructure = new __Array();
        aDataArray = new __Array();
        sOutDevice = FieldNames._display;
        lCanClose = true;
        lCanClosePW = true;
        lExecOnce = true;
    }
}
