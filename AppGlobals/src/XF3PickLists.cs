// XF3ListBase and XF3BrowseWin: the F3 pick lists of the code fields (XCodeBASE and its kind),
// which no file held, worked out from their callers (CallGridMe of XSCodeSLE, XMasterACC,
// XPctCodeACC, XPctCodeLFN, LStrCACC, XPacDesc, cDCCodeBaseCls): both are grids (bBrowser) over
// the code file (oCtrlFile) in its current order, one row a record, starting on its current
// record and scrolling with it; a click on a record chooses it: the code field gets it through
// CallBackFromGridMe(1, nRecNo). Arguments: (PControl, oCodeCtrl, nWidth, nRows, nMode, oCtrlFile,
// ...): the control the list opens beside, the code field, the width in pixels, the number of
// rows shown, the kind of list, the code file.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;
using static XSharp.RT.Functions;

/// <summary>The grid of a pick list over the code file, and the choice of its record.</summary>
internal static class XF3Grid
{
    /// <summary>The grid shows the records of the code file (all its fields, in the file's order).</summary>
    public static __Usual Fill(bBrowser oGrid, __Usual oCtrlFile)
    {
        return __Usual.ToObject(oCtrlFile) is DataServer ? oGrid.Use(oCtrlFile) : (__Usual)false;
    }

    /// <summary>The code field takes the record the grid is on; the grid lets go of the code file.</summary>
    public static void Choose(bBrowser oGrid, __Usual oCodeCtrl)
    {
        __Usual nRecNo = IVarGet(oGrid.Server, "RecNo");
        oGrid.Use(__Usual._NIL);
        if (IsObject(oCodeCtrl))
        {
            Send(oCodeCtrl, "CallBackFromGridMe", 1, nRecNo);
        }
    }
}

/// <summary>The pick list of a large code file: a grid opened under the code field.</summary>
public unsafe class XF3ListBase : bBrowser
{
    protected __Usual oCodeCtrl;
    protected __Usual oCtrlFile;

    [ClipperCallingConvention(new string[] { "PControl", "oCodeCtrl", "nWidth", "nRows", "nMode", "oCtrlFile" })]
    public XF3ListBase(params __Usual[] args) : base(GridArgs(args))
    {
        oCodeCtrl = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        oCtrlFile = args != null && args.Length >= 6 ? args[5] : __Usual._NIL;
        // The list lies over the controls under the field.
        VOWin32APILibrary.Functions.SetWindowPos(Handle(), null, 0, 0, 0, 0, 0x1u | 0x2u);    // HWND_TOP, SWP_NOSIZE | SWP_NOMOVE
    }

    /// <summary>The grid's arguments: the window of the code field, under the field, nRows rows and a caption high.</summary>
    private static __Usual[] GridArgs(__Usual[] args)
    {
        Control oPControl = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) as Control : null;
        int nWidth = args != null && args.Length >= 3 && IsNumeric(args[2]) ? (int)args[2] : 200;
        int nRows = args != null && args.Length >= 4 && IsNumeric(args[3]) ? (int)args[3] : 8;
        __Usual oOwner = oPControl != null ? oPControl.Owner : __Usual._NIL;
        Point oPoint = new Point(0, 0);
        if (oPControl != null)
        {
            var oOrigin = (Point)__Usual.ToObject(oPControl.Origin);
            oPoint = new Point(oOrigin.X, oOrigin.Y + ((Dimension)__Usual.ToObject(oPControl.Size)).Height);
        }
        return new __Usual[] { oOwner, 0, oPoint, new Dimension(nWidth, nRows * 16 + 25) };
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GetReady(params __Usual[] args)
    {
        return XF3Grid.Fill(this, oCtrlFile);
    }

    /// <summary>A click on a record (WM_LBUTTONDOWN: the grid moves the code file to it) chooses it, and the list closes.</summary>
    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Dispatch(params __Usual[] args)
    {
        var oEvent = __Usual.ToObject(args != null && args.Length >= 1 ? args[0] : __Usual._NIL) as Event;
        int iPos = oEvent != null && oEvent.uMsg == 0x0201u && Used ? GetVisiblePosFromPoint(new Point((short)(oEvent.lParam & 0xFFFF), (short)(oEvent.lParam >> 16))) : 0;
        bool lOnRecord = iPos > 0 && ((uint)auRecord[iPos - 1, 10] & 1u) == 0u;
        __Usual uRet = base.Dispatch(args);
        if (lOnRecord)
        {
            XF3Grid.Choose(this, oCodeCtrl);
            Hide();
        }
        return uRet;
    }
}

/// <summary>The pick list of a small code file: a dialog with the grid, set up by InitValues.</summary>
public class XF3BrowseWin : DialogWindow
{
    protected bBrowser oDCList;
    protected __Usual oCodeCtrl;
    protected __Usual oCtrlFile;

    [ClipperCallingConvention(new string[] { "oOwner" })]
    public XF3BrowseWin(params __Usual[] args) : base(args)
    {
        Caption = "Select";
        oDCList = new bBrowser(this, 100, new Point(4, 4), new Dimension(300, 200));
    }

    [ClipperCallingConvention(new string[] { "PControl", "oCodeCtrl", "nWidth", "nRows", "nMode", "oCtrlFile" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        int nWidth = args != null && args.Length >= 3 && IsNumeric(args[2]) ? (int)args[2] : 300;
        int nRows = args != null && args.Length >= 4 && IsNumeric(args[3]) ? (int)args[3] : 8;
        oCodeCtrl = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        oCtrlFile = args != null && args.Length >= 6 ? args[5] : __Usual._NIL;
        oDCList.Size = new Dimension(nWidth, nRows * 16 + 25);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GetReady(params __Usual[] args)
    {
        return XF3Grid.Fill(oDCList, oCtrlFile);
    }

    /// <summary>A click on a record chooses it, and the dialog ends.</summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public virtual __Usual CellClick(params __Usual[] args)
    {
        XF3Grid.Choose(oDCList, oCodeCtrl);
        EndDialog(1);
        return true;
    }

    /// <summary>Closed without a choice, the grid lets go of the code file.</summary>
    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Close(params __Usual[] args)
    {
        oDCList.Use(__Usual._NIL);
        return base.Close(args);
    }
}
