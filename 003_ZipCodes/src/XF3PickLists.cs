// XF3ListBase and XF3BrowseWin: the F3 pick lists of the code fields (XCodeBASE and its kind),
// which no file held, worked out from their callers (CallGridMe of XSCodeSLE, XMasterACC,
// XPctCodeACC, XPctCodeLFN, LStrCACC, XPacDesc, cDCCodeBaseCls): both list the records of the
// code file (oCtrlFile) in its current order, one line a record; choosing a line (double click or
// Enter on the list) positions the code field on that record (GoTo) and refreshes the window
// (SYNCHRONIZE). Arguments: (PControl, oCodeCtrl, nWidth, nRows, nMode, oCtrlFile, ...): the
// control the list opens beside, the code field, the width in pixels, the number of rows shown,
// the kind of list, the code file.
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

/// <summary>The lines of a pick list: the fields of each record of the code file, with its record number.</summary>
internal static class XF3Lines
{
    public static void Fill(ListBox oList, __Usual oCtrlFile)
    {
        DataServer oFile = __Usual.ToObject(oCtrlFile) as DataServer;
        uint nFld;
        string cLine;
        if (oFile == null)
        {
            return;
        }
        oFile.GoTop();
        while (!(bool)oFile.EoF)
        {
            cLine = "";
            for (nFld = 1; nFld <= (uint)oFile.FCount && nFld <= 3; nFld++)
            {
                cLine += (cLine.Length > 0 ? "  " : "") + RTrim(AsString(oFile.FIELDGET(nFld)));
            }
            oList.AddItem(cLine, 0, oFile.RecNo);
            oFile.Skip(1);
        }
    }

    public static void Choose(ListBox oList, __Usual oCodeCtrl)
    {
        __Usual nRec = oList.GetItemValue(oList.CurrentItemNo);
        if (IsNumeric(nRec) && IsObject(oCodeCtrl))
        {
            Send(oCodeCtrl, "GoTo", nRec);
            Send(oCodeCtrl, "SYNCHRONIZE");
        }
    }
}

/// <summary>The pick list of a large code file: a list box opened beside the code field.</summary>
public class XF3ListBase : ListBox
{
    protected __Usual oCodeCtrl;
    protected __Usual oCtrlFile;

    [ClipperCallingConvention(new string[] { "PControl", "oCodeCtrl", "nWidth", "nRows", "nMode", "oCtrlFile" })]
    public XF3ListBase(params __Usual[] args) : base(ListArgs(args))
    {
        oCodeCtrl = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        oCtrlFile = args != null && args.Length >= 6 ? args[5] : __Usual._NIL;
    }

    /// <summary>The list box arguments: the window of the code field, below the field, nRows rows high.</summary>
    private static __Usual[] ListArgs(__Usual[] args)
    {
        Control oPControl = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) as Control : null;
        int nWidth = args != null && args.Length >= 3 && IsNumeric(args[2]) ? (int)args[2] : 200;
        int nRows = args != null && args.Length >= 4 && IsNumeric(args[3]) ? (int)args[3] : 8;
        __Usual oOwner = oPControl != null ? oPControl.Owner : __Usual._NIL;
        __Usual oPoint = oPControl != null ? oPControl.Origin : (__Usual)new Point(0, 0);
        return new __Usual[] { oOwner, 0, oPoint, new Dimension(nWidth, nRows * 16 + 4) };
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GetReady(params __Usual[] args)
    {
        XF3Lines.Fill(this, oCtrlFile);
        return true;
    }

    /// <summary>Positions the code field on the chosen line and closes the list.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ChooseItem(params __Usual[] args)
    {
        XF3Lines.Choose(this, oCodeCtrl);
        Hide();
        return true;
    }
}

/// <summary>The pick list of a small code file: a dialog with the list, set up by InitValues.</summary>
public class XF3BrowseWin : DialogWindow
{
    protected ListBox oDCList;
    protected __Usual oCodeCtrl;
    protected __Usual oCtrlFile;

    [ClipperCallingConvention(new string[] { "oOwner" })]
    public XF3BrowseWin(params __Usual[] args) : base(args)
    {
        Caption = "Select";
        oDCList = new ListBox(this, 100, new Point(4, 4), new Dimension(300, 200));
    }

    [ClipperCallingConvention(new string[] { "PControl", "oCodeCtrl", "nWidth", "nRows", "nMode", "oCtrlFile" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        int nWidth = args != null && args.Length >= 3 && IsNumeric(args[2]) ? (int)args[2] : 300;
        int nRows = args != null && args.Length >= 4 && IsNumeric(args[3]) ? (int)args[3] : 8;
        oCodeCtrl = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        oCtrlFile = args != null && args.Length >= 6 ? args[5] : __Usual._NIL;
        oDCList.Size = new Dimension(nWidth, nRows * 16 + 4);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GetReady(params __Usual[] args)
    {
        XF3Lines.Fill(oDCList, oCtrlFile);
        return true;
    }

    /// <summary>A double click on a line chooses it.</summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ListBoxClick(params __Usual[] args)
    {
        XF3Lines.Choose(oDCList, oCodeCtrl);
        EndDialog(0);
        return true;
    }
}
