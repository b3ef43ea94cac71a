// The constructors of two controls of 003 that their files lack: the calendar of TakvimDiag
// (today shown, dates from 1 January 1900 on) and the sortable file list of FTPWindow
// (ascending by the first column it is sorted on).
using XSharp;
using XSharp.Internal;
using VO;

public partial class TakvimControl
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public TakvimControl(params __Usual[] args) : base(args)
    {
        dCurrent = (__Date)System.DateTime.Today;
        dminDate = (__Date)new System.DateTime(1900, 1, 1);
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
