using XSharp;
using System.Windows.Forms;


public partial class CamMasRecord : CamRecordMain {
#region Controls

protected XTabControl oDCTABCONTROL;
protected TabMas1 oTPTABMAS1;
protected TabMas2 oTPTABMAS2;
protected TabMas3 oTPTABMAS3;
protected TabMasNote oTPTABMASNOTE;
protected TabMasDocs oTPTABMASDOCS;
protected XPushButton oCCPBSAVE;
protected XPushButton oCCPBDonor;
protected XPushButton oCCPBContact;
protected XPushButton oCCPBList;
protected XPushButton oCCPBWorker;
protected XPushButton oCCPBExpense;
protected XPushButton oCCPBItem;
protected XPushButton oCCPBLink;
protected XPushButton oCCPBCancel;
protected XHelpText HelpText;
#endregion

[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
public override XSharp.__Usual Activate(/*[params]*/ params XSharp.__Usual[] __params) {
    XSharp.RT.Functions.__InternalSend(((VO.TabControl)oDCTABCONTROL).CurrentPage, "Show", new XSharp.__Usual[0]);
    return XSharp.__Usual._NIL;
}

    private bool lCountyShow;
    private uint nSocialLoaded;



}
