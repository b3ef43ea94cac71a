// EditMaster: the context menu of the data browsers (XDataBrowseWindow, MergeStatDiag), which no
// file held, worked out from its callers: its one item, named MasterEdit, opens the master file
// record of the row under the mouse (MergeStatDiag:MenuCommand checks for that name).
using XSharp;
using XSharp.Internal;
using VO;

public class EditMaster : Menu
{
    [ClipperCallingConvention(new string[] { "oOwner" })]
    public EditMaster(params __Usual[] args) : base(args)
    {
        AppendItem(1, new HyperLabel(new __Symbol("MasterEdit"), "Edit Master File", "Open the master file record of this row"));
    }
}
