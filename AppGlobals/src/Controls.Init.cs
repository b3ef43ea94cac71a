// The constructors of two controls of AppGlobals that their files lack: the calendar of TakvimDiag
// (today shown, dates from 1 January 1900 on, its month drawn at the control's size) and the
// sortable file list of FTPWindow (ascending by the first column it is sorted on).
using XSharp;
using XSharp.Internal;
using VO;

public unsafe partial class TakvimControl
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public TakvimControl(params __Usual[] args) : base(args)
    {
        dCurrent = (__Date)System.DateTime.Today;
        dminDate = (__Date)new System.DateTime(1900, 1, 1);
        // The month fills the control: the head band with the month and its arrows (DrawArrows), and
        // under it the grid of seven rows, the weekday letters and six weeks, of seven days each.
        nHead = 25;
        Top = nHead;
        ContentRight = Right = (int)XSharp.RT.Functions.IVarGet(Size, "Width") - 3;
        ContentBottom = Bottom = (int)XSharp.RT.Functions.IVarGet(Size, "Height") - 3;
        nWidth = Right - Left;
        nHeight = Bottom - Top;
        pWhite = VOWin32APILibrary.Functions.CreatePen(0, 1, XSharp.Core.Functions.RGB(255, 255, 255));
        pGrey = VOWin32APILibrary.Functions.CreatePen(0, 1, XSharp.Core.Functions.RGB(128, 128, 128));
    }
}

public partial class MyListView
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
    public MyListView(params __Usual[] args) : base(args)
    {
        fAscending = true;
    }
}
