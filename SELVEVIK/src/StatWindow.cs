/*
 * A dialog that shows record counts for several tables. XPreShow opens a private EOPN table and
 * sets the wanted orders. It then writes each order's key count into a label, formatted with
 * thousands separators. XWindowAxit closes only the EOPN table opened here; the shared global
 * tables are left open.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;

using ZipCodes;
using static ZipCodes.Functions;

public partial class StatWindow : XDialogWindow
{

    protected XPushButton oCCPBCancel;

    /// <summary>
    /// Each of these eight labels receives one count in XPreShow.
    /// </summary>
    protected XFixedText10 oDCFxMaster;
    protected XFixedText10 oDCFxPAC;
    protected XFixedText10 oDCFxVendor;
    protected XFixedText10 oDCFxReceipt;
    protected XFixedText10 oDCFxContact;
    protected XFixedText10 oDCFxList;
    protected XFixedText10 oDCFxWorker;
    protected XFixedText10 oDCFxDisb;
    protected XFixedText10 oDCMainFx;
    protected XFixedText10 oDCMasterFx;
    protected XFixedText10 oDCPacFx;
    protected XFixedText10 oDCVendorFx;
    protected XFixedText10 oDCSupportFx;
    protected XFixedText10 oDCReceiptFx;
    protected XFixedText10 oDCContactFx;
    protected XFixedText10 oDCListFx;
    protected XFixedText10 oDCWorkerFx;
    protected XFixedText10 oDCDisbFx;

    /// <summary>
    /// Opened in XPreShow and closed in XWindowAxit. Its lifetime belongs to this window.
    /// </summary>
    private XUseFile oIvEopnKsh;



    /// <summary>
    /// OrderInfo(26) counts keys in the currently selected order, so SetOrder is called before each
    /// master-table count. The master table is left on "INDFILE" afterwards. The other global
    /// tables are counted in whatever order they already use.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] i)
    {

    oIvEopnKsh = new XUseFile("EOPN","EOPN",true,false,7);

    // If the table did not open, no counts are filled in and false is returned. The field stays
    // assigned, so XWindowAxit still calls Close on it.
    if (!(bool)((VO.DbServer)oIvEopnKsh).Used)
    {
        return false;
    }
    ((VO.DbServer)oIvEopnKsh).SetOrder("FILE");


     ((VO.DbServer)GLOoIVMASTER).SetOrder("ORGFILE" );
     ((XFixedText)oDCFxPAC).Buffer = Transform(((VO.DbServer)GLOoIVMASTER).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT

     ((VO.DbServer)GLOoIVMASTER).SetOrder("VENDFILE" );
     ((XFixedText)oDCFxVendor).Buffer = Transform(((VO.DbServer)GLOoIVMASTER).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT

        ((VO.DbServer)GLOoIVMASTER).SetOrder("INDFILE");
    ((XFixedText)oDCFxMaster).Buffer = Transform(((VO.DbServer)GLOoIVMASTER).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT

        ((XFixedText)oDCFxReceipt).Buffer = Transform(((VO.DbServer)GLOoIVROPNKSH).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT
    ((XFixedText)oDCFxContact).Buffer = Transform(((VO.DbServer)GLOoIVVOPNKSH).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT
    ((XFixedText)oDCFxList).Buffer = Transform(((VO.DbServer)GLOoIVGOPNKSH).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT
    ((XFixedText)oDCFxWorker).Buffer = Transform(((VO.DbServer)GLOoIVWOPNKSH).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT
        ((XFixedText)oDCFxDisb).Buffer = Transform(((VO.DbServer)oIvEopnKsh).OrderInfo( 26 ),"9,999,999") ;// DBOI_KEYCOUNT

        return true;
    }

 [XSharp.Internal.ClipperCallingConvention(new string[] { })]
 public override __Usual XWindowAxit(params __Usual[] i)
 {
        // Comparing as object bypasses any equality operator the type may define.
        if ((object)oIvEopnKsh != null)
        {
        ((VO.DataServer)oIvEopnKsh).Close();
    }
    return __Usual._NIL;
 }

}
