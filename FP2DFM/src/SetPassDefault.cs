/*
 * Loads a block of access flags from the system record and shows it as a grid of permissions, one
 * row per permission and one column per user group. The flags are edited through three checkboxes
 * and written back. XPreShow checks XPassWord, reads the flag string into cPswStr and then builds
 * the grid. When the grid row changes, or a cell is double-clicked, FillControls copies that row's
 * flags into the checkboxes. PBUpdate writes the checkboxes back into both the grid row and
 * cPswStr. SaveEdits then stores cPswStr, so edits that never went through PBUpdate are not saved.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

public partial class SetPassDefault : SetPassWin
{

    /// <summary>
    /// The Finance, Edit/Rpt and Basic flags of the selected row; Admin has no checkbox because
    /// PBUpdate always sets it to true.
    /// </summary>
    protected XCheckBox oDCPs1CBX;

    protected XCheckBox oDCPs2CBX;

    protected XCheckBox oDCPs3CBX;

    protected XPushButton oCCPBUpdate;

    protected XPushButton oCCPBCancelAbort;

    protected XPushButton oCCPBSave;

    protected XFixedText oDCFxHelp;

    protected solreTor.bBrowser.bBrowser oDCbGridBrowser;

    protected string cPWord0;

    protected string cPWord1;

    protected string cPWord2;

    protected string cPWord3;

    /// <summary>
    /// Length of cPswStr that PBUpdate keeps when it splices in a block; XPreShow sets it to 220,
    /// which is 55 four-character blocks, enough for the highest permission number, 52.
    /// </summary>
    protected uint nPasLen;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(
        [CompilerGenerated] params __Usual[] x
    )
    {
        solreTor.bServer.bArrayServer oOp;
        __Array aGrid;
        __Array aDat;
        // Mode 2 gives rows of permission number, description and four logicals, in the same order
        // as the six column definitions below.
        aDat = (__Array)LoadDataArray(2);
        aGrid = new __Array {};
        // Each definition is field name, type, length, decimals and column caption.
        aGrid.Add(new __Array { "BNUMBER", "N", 3, 0, "No." });
        aGrid.Add(new __Array { "BDESC", "C", 50, 0, "Permission" });
        aGrid.Add(new __Array { "BUSER0", "L", 1, 0, "Admin" });
        aGrid.Add(new __Array { "BUSER1", "L", 1, 0, "Finance" });
        aGrid.Add(new __Array { "BUSER2", "L", 1, 0, "Edit/Rpt" });
        aGrid.Add(new __Array { "BUSER3", "L", 1, 0, "Basic" });
        oOp = new solreTor.bServer.bArrayServer(aGrid, aDat);
        ZipCodes.Functions.XInitBrowser(oDCbGridBrowser, oOp, "MENU", 12, false);
        ZipCodes.Functions.XCheckColumns(oDCbGridBrowser, new __Array { "BUSER0", "BUSER1", "BUSER2", "BUSER3" });
        ZipCodes.Functions.XMaxFitLen(oDCbGridBrowser, "BNUMBER/BDESC/BUSER0/BUSER1/BUSER2/BUSER3");
        XSharp.RT.Functions.IVarPut((object)oDCbGridBrowser.GetColumn("BNUMBER"), "Alignment", 3);
        int nRecord = default;
        oDCbGridBrowser.GoTo(nRecord);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(
        [CompilerGenerated] params __Usual[] x
    )
    {
        FillControls();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(
        [CompilerGenerated] params __Usual[] x
    )
    {
        // Each permission number owns a 4-character block starting at (number - 1) * 4 + 1; for
        // example, number 3 gives position 9, covering characters 9 to 12.
        nCurPos = (uint)((XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bnumber) - 1) * 4 + 1);
        // Only the three non-Admin flags are loaded, since the Admin flag is fixed to true.
        oDCPs1CBX.Checked = XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._buser1);
        oDCPs2CBX.Checked = XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._buser2);
        oDCPs3CBX.Checked = XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._buser3);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GridRowChanged(
        [CompilerGenerated] params __Usual[] x
    )
    {
        FillControls();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBCancel(
        [CompilerGenerated] params __Usual[] x
    )
    {
        FillControls();
        oDCbGridBrowser.SetFocus();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBUpdate(
        [CompilerGenerated] params __Usual[] x
    )
    {
        // Recomputed from the current row, so the write goes to the selected row even if
        // FillControls has not run since the row changed.
        nCurPos = (uint)((XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bnumber) - 1) * 4 + 1);
        // Admin is always granted, whatever the state of the checkboxes.
        XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._buser0, true);
        XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._buser1, oDCPs1CBX.Checked);
        XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._buser2, oDCPs2CBX.Checked);
        XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._buser3, oDCPs3CBX.Checked);
        // Builds the 4-character block in column order Admin, Finance, Edit/Rpt, Basic, using "Y"
        // or "N" for each flag.
        __Usual cSel0 = (__Usual)"Y";
        __Usual cSel1 = (__Usual)((bool)oDCPs1CBX.Checked ? "Y" : "N");
        __Usual cSel2 = (__Usual)((bool)oDCPs2CBX.Checked ? "Y" : "N");
        __Usual cSel3 = (__Usual)((bool)oDCPs3CBX.Checked ? "Y" : "N");
        // Keeps characters before the block, the new block and the characters after it; for
        // nCurPos 9 this is 1-8, then 9-12, then 208 characters from 13, so the total stays 220.
        cPswStr = (string)((__Usual)XSharp.Core.Functions.SubStr3(cPswStr, 1U, checked(nCurPos - 1U)) + (cSel0 + cSel1 + cSel2 + cSel3) + (__Usual)checked(XSharp.Core.Functions.SubStr3(cPswStr, nCurPos + 4U, nPasLen - (nCurPos + 3U))));
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(
        [CompilerGenerated] params __Usual[] x
    )
    {
        // The window is kept from closing while the record is locked and written.
        this.CannotCloseWindow();
        ZipCodes.Functions.GLOoIVSETSYS.RecLock();
        ZipCodes.Functions.GLOoIVSETSYS.FIELDPUT(SymbolTable._fpaccess, cPswStr);
        ZipCodes.Functions.GLOoIVSETSYS.RecUnLockCommit();
        this.CanCloseWindow();
        // Returns true after the record has been written and unlocked.
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(
        [CompilerGenerated] params __Usual[] x
    )
    {
        // The XPassWord check runs first, so the flag string is read and the grid is built only
        // after it passes.
        if (!ZipCodes.Functions.XPassWord(this, 0U))
        {
            return false;
        }

        // cPswStr must be loaded before BuildGrid, because LoadDataArray reads it to fill the
        // rows.
        cPswStr = (string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fpaccess);
        nPasLen = 220U;
        nPassNo = 0U;
        BuildGrid();
        return true;
    }



}
