/*
 * Shows, in a modal window, every row of one transaction group taken from a passed-in server, with
 * a running balance, and can print those rows. InitValues stores the source server and master file
 * and reads the client number from the parent window. PostInit then defines the grid's column
 * structure. XPreShow copies the group's rows into a new array server, fills the browser and
 * selects the row that was current in the source. PBPrint hands that same array server to
 * DebtPrintBase. InitValues and PostInit must run before XPreShow, because it uses both oPServer
 * and aStructure.
 */
using System.ComponentModel;
using System.Runtime;
using VO;
using XSharp;
using ZipCodes;
using solreTor.bBrowser;
using solreTor.bServer;

using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class DebtInfoWindow : XDataWindowModal
{
    protected bBrowser oDCbGridBrowser;
    protected VO.PushButton oCCPBPrint;
    protected VO.PushButton oCCPBCancelAbort;
    protected XFixedText oDCFxHelp;
    protected bArrayServer oPServer;
    protected bArrayServer oAServer;

    protected XUseFile oIvMaster;
    /// <summary>
    /// Arguments are positional: first the source server, then the master file, and a missing one
    /// becomes NIL. The parent window must expose a ClientNo ivar for the IVarGet call to succeed.
    /// </summary>
    public virtual __Usual InitValues(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual uPServer = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual uIvMaster = nArgs >= 2 ? x[1] : __Usual._NIL;

        nClientNo = (uint)IVarGet(oParentWD, "ClientNo");
        oIvMaster = (XUseFile)__Usual.ToObject(uIvMaster);
        oPServer = (bArrayServer)__Usual.ToObject(uPServer);

        return __Usual._NIL;
    }

    public override __Usual PBPrint(params __Usual[] x)
    {
        // lStartPrn stays true only while this method runs and is cleared after both the valid and
        // the invalid printer branch.
        nReportNo = 103;
        lStartPrn = true;
        oPrintWindow = new DebtPrintBase(this, this.Caption, SymbolTable._print, nReportNo, 1);

        if ((bool)Send(oPrintWindow, "IsValid"))
        {
            // The printer receives the filtered array server the grid shows, so the report lists
            // the grid's rows rather than the whole source.
            Send(oPrintWindow, "InitValues", nClientNo, oAServer);
            Send(oPrintWindow, "StartPrinting", true);
            Send(oPrintWindow, "Destroy");
        }
        else
            XNotValidPrinterObject((string)this.Caption);

        lStartPrn = false;
        return true;
    }

    public override __Usual PostInit(params __Usual[] x)
    {
        // Each structure row holds name, type, length, decimals and caption, and the order of the
        // rows sets the column order. XPreShow builds oAServer from this array.
        aStructure = new __Array(new __Usual[0]);

        oDCbGridBrowser.OwnerAlignment = 65408;

        AAdd(aStructure, new __Array(new __Usual[] { "BDATE", "D", 10, 0, "Date" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Description" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BDR", "N", 12, 2, "Debit" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCR", "N", 12, 2, "Credit" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BTOTAL", "N", 12, 2, "Balance" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BRECN", "N", 7, 0, "Rec No" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCOMMNT", "C", 60, 0, "Comment" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCCI", "C", 6, 0, "Form" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCHECK", "N", 7, 0, "Check" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BTRANS", "N", 7, 0, "Trans ID" }));

        return __Usual._NIL;
    }

    public override __Usual XPreShow(params __Usual[] x)
    {

        oAServer = new bArrayServer(aStructure);

        int Tran;

        // Picks the group key. A nonzero back reference groups by the referenced transaction,
        // otherwise the current row's own transaction ID is used. For example, with btrans 500 and
        // bbackref 0 the key is 500, and every row whose btrans or bbackref is 500 is collected.
        if (oPServer.FIELDGET(SymbolTable._bbackref) > 0)
            Tran = (int)oPServer.FIELDGET(SymbolTable._bbackref);
        else
            Tran = (int)oPServer.FIELDGET(SymbolTable._btrans);

        // Saves the source's current record so it can be restored after the full scan and so its
        // copy can be found in the array.
        int iSrvRec = (int)oPServer.RecNo;
        int iBrwRec = 0;
        // The running balance starts at zero and follows the source's physical order from GoTop.
        __Float nTotal = 0;
        oPServer.GoTop();

        while (true)
        {
            if ((bool)oPServer.EoF)
                break;
            if (__Usual.__InexactEquals(oPServer.FIELDGET(SymbolTable._btrans), Tran) || __Usual.__InexactEquals(oPServer.FIELDGET(SymbolTable._bbackref), Tran))
            {
                oAServer.Append();
                oAServer.FIELDPUT(SymbolTable._bdate, oPServer.FIELDGET(SymbolTable._bdate));
                oAServer.FIELDPUT(SymbolTable._bcode, oPServer.FIELDGET(SymbolTable._bcode));
                oAServer.FIELDPUT(SymbolTable._bdesc, oPServer.FIELDGET(SymbolTable._bdesc));

                // Only type "DB" counts as a debit and raises the balance, and every other type is
                // treated as a credit. For example, DB 100 then CR 40 gives balances of 100 and
                // then 60.
                if (__Usual.__InexactEquals(oPServer.FIELDGET(SymbolTable._btype), "DB"))
                {
                    oAServer.FIELDPUT(SymbolTable._bdr, oPServer.FIELDGET(SymbolTable._bamt));
                    nTotal += (__Float)oPServer.FIELDGET(SymbolTable._bamt);
                }
                else
                {
                    oAServer.FIELDPUT(SymbolTable._bcr, oPServer.FIELDGET(SymbolTable._bamt));
                    nTotal -= (__Float)oPServer.FIELDGET(SymbolTable._bamt);
                }

                // Each array row stores the balance after its own amount.
                oAServer.FIELDPUT(SymbolTable._btotal, nTotal);
                oAServer.FIELDPUT(SymbolTable._brecn, oPServer.FIELDGET(SymbolTable._brecn));
                oAServer.FIELDPUT(SymbolTable._bcommnt, oPServer.FIELDGET(SymbolTable._bcommnt));
                oAServer.FIELDPUT(SymbolTable._bcci, oPServer.FIELDGET(SymbolTable._bcci));
                oAServer.FIELDPUT(SymbolTable._bcheck, oPServer.FIELDGET(SymbolTable._bcheck));
                oAServer.FIELDPUT(SymbolTable._btrans, oPServer.FIELDGET(SymbolTable._btrans));

                // If the row being copied is the one that was current, its array position is
                // remembered. iBrwRec stays 0 if no copied row matches.
                if (__Usual.__InexactEquals(oPServer.RecNo, iSrvRec))
                        iBrwRec = (int)oAServer.RecNo;

            }
            oPServer.Skip(1);
        }
        // Restores the source record pointer so the caller's position is unchanged.
        oPServer.GoTo(iSrvRec);

        bool lOk = XInitBrowser(oDCbGridBrowser, oAServer, "STANDARD", 12, false);

        XMaxFitLen(oDCbGridBrowser, "BCODE/BDESC/BDATE/BDR/BCR/BTOTAL");

        oDCbGridBrowser.Recalculate();

        // Selects the row that was current in the source, located during the copy.
        oDCbGridBrowser.GoTo(iBrwRec);

        this.Caption = (__Usual)("Debt / Payable Detail: " + XClientName(nClientNo, oIvMaster, (byte)5));

        // The browser initialisation result becomes the XPreShow result.
        return (__Usual)lOk;
    }


}
