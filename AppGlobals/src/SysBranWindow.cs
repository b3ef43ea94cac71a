/*
 * Lets the user pick a branch from a grid filled from the branch data server and stores the choice
 * on the system record. BuildGrid copies each branch's number and name into an array server and
 * preselects the row after the stored branch number. SelectBranch runs on double-click or OK and
 * treats the grid's row number as a branch record number. It accepts the row only when that branch
 * has a name, then saves the row number minus one and closes.
 */
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;
using solreTor.bServer;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class SysBranWindow : XSDialogWindow
{
    protected XPushButton OkButton;
    protected bBrowser oDCbGridBrowser;

    protected __Array aDataArray;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        DataServer oBranch = GLOoIVBRANCH;
        DataServer oSystem = GLOoIVSYSTEM;
        bArrayServer oSer;
        int nRecNo;
        __Array aColNum;
        __Array aColSl;

        aColNum = new __Array(new __Usual[] {
            new __Array(new __Usual[] { "BNUMBER", "N", 4, 0, "No." }),
            new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Committee" }) });
        aColSl = new __Array();
        // One grid row is added per branch record, in the server's order from its top.
        oBranch.GoTop();
        while (!(bool)oBranch.EoF)
        {
            AAdd(aColSl, new __Array(new __Usual[] { oBranch.FIELDGET(FieldNames._f20number), oBranch.FIELDGET(FieldNames._f20brn) }));
            oBranch.Skip(1);
        }
        oSer = new bArrayServer(aColNum, aColSl);
        XInitBrowser(oDCbGridBrowser, oSer, "MENU", 10, false);
        XMaxFitLen(oDCbGridBrowser, "BNUMBER/BDESC");
        IVarPut(oDCbGridBrowser.GetColumn("BNUMBER"), "Alignment", 3);
        // Stored number 0 selects row 1; a number past the last row is clamped and written back,
        // e.g. stored 12 with 5 rows becomes 4.
        nRecNo = (int)(oSystem.FIELDGET(FieldNames._fbranchno) + 1);
        if (nRecNo > oSer.RecCount)
        {
            nRecNo = (int)oSer.RecCount;
            oSystem.FIELDPUT(FieldNames._fbranchno, nRecNo - 1);
        }
        oDCbGridBrowser.GoTo(nRecNo);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] args)
    {
        SelectBranch();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBOK(params __Usual[] args)
    {
        SelectBranch();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SelectBranch(params __Usual[] args)
    {
        DataServer oBranch = GLOoIVBRANCH;
        DataServer oSystem = GLOoIVSYSTEM;
        __Usual server = ((Control)oDCbGridBrowser).Server;

        // The grid's row number is used as the branch record to check. A row number of 0 does
        // nothing and the window stays open.
        BranchRecordNumber = (byte)IVarGet(__Usual.ToObject(server), "RecNo");
        if (BranchRecordNumber > 0)
        {
            oBranch.GoTo(BranchRecordNumber);
            if (!Empty(oBranch.FIELDGET(FieldNames._f20brn)))
            {
                // The stored branch number is zero-based, the inverse of BuildGrid's +1: row 3
                // stores 2.
                GLOnBRANCHNO = (byte)(IVarGet(__Usual.ToObject(server), "RecNo") - 1);
                oSystem.FIELDPUT(FieldNames._fbranchno, GLOnBRANCHNO);
                CloseWindow();
            }
            else
            {
                // An unnamed branch is refused with a message, and focus returns to the grid so
                // another row can be picked.
                MsgBox("The selected branch is not defined.", this.Caption, 16u);
                oDCbGridBrowser.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        BuildGrid();
        return true;
    }
}
