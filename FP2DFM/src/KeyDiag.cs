/*
 * Lets the user pick one of three record types from a fixed in-memory table and writes the chosen
 * key character into the parent window's Key ivar. XPreShow builds the grid. Both a double click
 * and OK copy the selected row's key and close the dialog.
 */
using System;
using System.Runtime;
using VO;
using XSharp;
using ZipCodes;
using solreTor.bBrowser;
using solreTor.bServer;

using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class XKeyDiag : XDialogWindow
{
    protected VO.PushButton oCCPBOK;
    protected bBrowser oDCbGridBrowser;
    public virtual __Usual BuildGrid(params __Usual[] x)
    {
        bArrayServer oAs;
        __Array aStruct = new __Array(new __Usual[0]);

        // BKEY is later removed from the view but stays in the server, which lets PBOK still read
        // it.
        AAdd(aStruct, new __Array(new __Usual[] { "BKEY", "C", 1, 0, "" }));
        AAdd(aStruct, new __Array(new __Usual[] { "BDESC", "C", 20, 0, "Record Type" }));

        // The keys are "1", "2" and "4", with no "3".
        __Array aData = new __Array(new __Usual[] { new __Array(new __Usual[] { "1", "Individual" }), new __Array(new __Usual[] { "2", "PAC or Organization" }),
        new __Array(new __Usual[] { "4", "Vendor" }) });

        oAs = new bArrayServer(aStruct, aData);

        XInitBrowser(oDCbGridBrowser, oAs, "SIMPLE", 10, false);

        oDCbGridBrowser.RemoveColumn(SymbolTable._bkey, false);

        XMaxFitLen(oDCbGridBrowser, "BDESC");

        return __Usual._NIL;
    }

    public virtual __Usual CellDoubleClick(params __Usual[] x)
    {
        PBOK();

        return __Usual._NIL;
    }

    public virtual __Usual PBOK(params __Usual[] x)
    {
        // Reads BKEY from the browser server's current row, so the highlighted row decides the
        // key.
        IVarPut(oParentWD, "Key", Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bkey));

        CloseWindow();

        return __Usual._NIL;
    }

    public override __Usual XPreShow(params __Usual[] x)
    {
        BuildGrid();

        return true;
    }


}
