/*
 * Base window that holds the access-flag string and turns it into the permission rows used by the
 * grid. LoadDataArray lists 20 numbered permissions and, depending on its argument, adds either
 * one flag per row or four flags per row taken from cPswStr. The fields nPassNo and nCurPos are
 * shared with the derived window, which uses them to find where each permission's block sits.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

public class SetPassWin : XDataWindow
{

    /// <summary>
    /// Access flags as characters, where "Y" means granted; the derived window reads and writes
    /// 4-character blocks of it.
    /// </summary>
    protected string cPswStr = "";

    // Attributes
    protected uint nPassNo;
    /// <summary>
    /// 1-based start of the current permission's 4-character block in cPswStr.
    /// </summary>
    protected uint nCurPos;

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual LoadDataArray(
        [CompilerGenerated] params __Usual[] x
    )
    {
        int _arg_cnt = x != null ? x.Length : 0;
        __Usual nParAct = _arg_cnt >= 1 ? x[0] : __Usual._NIL;
        __Array aPar;
        aPar = new __Array {};
        // Permission numbers are not consecutive; the number, not the row index, decides where a
        // row's flags sit in cPswStr.
        aPar.Add(new __Array { 1, "System Access" });
        aPar.Add(new __Array { 2, "Invoice Date Change" });
        aPar.Add(new __Array { 3, "Transaction Date Change" });
        aPar.Add(new __Array { 6, "Viewing Contributions" });
        aPar.Add(new __Array { 7, "Editing Contributions" });
        aPar.Add(new __Array { 9, "Viewing Expenditures" });
        aPar.Add(new __Array { 10, "Editing Expenditures" });
        aPar.Add(new __Array { 13, "Main File Deletion" });
        aPar.Add(new __Array { 14, "Transaction Deletion" });
        aPar.Add(new __Array { 15, "Worker/Contact List Deletion" });
        aPar.Add(new __Array { 20, "Program Setup" });
        aPar.Add(new __Array { 21, "Committee Setup" });
        aPar.Add(new __Array { 22, "Code Setup" });
        aPar.Add(new __Array { 24, "Forms Setup" });
        aPar.Add(new __Array { 25, "Operator ID and User-Access Setup" });
        aPar.Add(new __Array { 29, "Viewing Reports" });
        aPar.Add(new __Array { 30, "Exporting Reports" });
        aPar.Add(new __Array { 50, "Maintenance .. Data File Reorganization / File Fix / Etc." });
        aPar.Add(new __Array { 51, "Maintenance .. End-of-year Closing and Year Change " });
        aPar.Add(new __Array { 52, "Maintenance .. System Configuration Setup" });
        uint nCount = default;
        for (nCount = 1U; nCount <= XSharp.RT.Functions.ALen(aPar); nCount = checked(nCount + 1U))
        {
            // Mode 1 reads one character per row, at the row index rather than the permission
            // number, so row 4 (permission 6) reads character 4.
            if (nParAct == 1)
            {
                // An empty string gives false for every row.
                if (!(XSharp.RT.Functions.Empty(cPswStr)))
                {
                    ((__Array)aPar[(int)nCount - 1]).Add(XSharp.Core.Functions.SubStr3(cPswStr, nCount, 1U) == "Y");
                }
                else
                {
                    ((__Array)aPar[(int)nCount - 1]).Add(false);
                }
            }
            else
            {
                // For permission 6, nPassNo is 5 and nCurPos is 21; the first flag is forced to
                // true, and characters 22, 23 and 24 give the other three flags.
                nPassNo = (uint)(aPar[(int)nCount - 1, 0] - 1);
                nCurPos = checked(nPassNo * 4U + 1U);
                ((__Array)aPar[(int)nCount - 1]).Add(true);
                ((__Array)aPar[(int)nCount - 1]).Add(XSharp.RT.Functions.SubStr(cPswStr, checked(nCurPos + 1U), 1) == "Y");
                ((__Array)aPar[(int)nCount - 1]).Add(XSharp.RT.Functions.SubStr(cPswStr, checked(nCurPos + 2U), 1) == "Y");
                ((__Array)aPar[(int)nCount - 1]).Add(XSharp.RT.Functions.SubStr(cPswStr, checked(nCurPos + 3U), 1) == "Y");
            }
        }
        // In mode 2, nPassNo and nCurPos are left holding the values for the last row, permission
        // 52.
        return aPar;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public SetPassWin([CompilerGenerated] params __Usual[] x)
        : base(x)
    {
        // PostInit runs here only when the object is exactly SetPassWin, not a derived window.
        if (GetType() == typeof(SetPassWin)) PostInit(x);
    }
}
