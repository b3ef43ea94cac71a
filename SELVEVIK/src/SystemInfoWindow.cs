/*
 * Fills the dialog's fixed-text fields from global settings, the runtime's memory and OS queries,
 * and the shared master data server, all in XPreShow. PBoK closes the window again, and the dialog
 * itself changes no data.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static XSharp.VO.Functions;

using ZipCodes;
using static ZipCodes.Functions;

/// <summary>
/// This dialog shows paths, memory, OS, user, address and master record counts.
/// </summary>
public partial class SystemInfoWindow : XSDialogWindow
{

    protected XFixedText10 oDCFxProg2;
 protected XFixedText10 oDCFxData2;
 protected XFixedText10 oDCFxTemp2;
 protected XFixedText10 oDCFxPict2;
 protected XFixedText10 oDCFxReso2;
    protected XFixedText10 oDCFxMainP2;
protected XFixedText10 oDCFxLblP2;
    protected XPushButtonBold oCCPBOK;
protected XGroupBox oDCGroupBox1;
protected XGroupBox oDCGroupBox3;
protected XGroupBox oDCGroupBox2;
protected XGroupBox oDCGroupBox4;
    protected XFixedText10 oDCFxEnvP2;
    protected XFixedText10 oDCFxMemo2;
    protected XFixedText10 oDCFxOs2;


    protected XFixedText10 oDCFxNetName;

    protected XFixedText10 oDCMasterFx;
    /// <summary>
    /// oDCFxMaster shows the file's raw RecCount, while oDCFxUndeleted shows the key count of the
    /// master server's current order, so the two figures can differ.
    /// </summary>
    protected XFixedText10 oDCFxMaster;
    protected XFixedText10 oDCUndeletedFx;
    protected XFixedText10 oDCFxUndeleted;
    protected XFixedText10 oDCFxIPAddress;
    protected XFixedText10 oDCFxComputerName;

    /// <summary>
    /// Closes the dialog with nothing to save first, because every value it shows is read-only
    /// fixed text.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBoK(params __Usual[] i)
    {

    this.CloseWindow();
    return __Usual._NIL;
    }

        /// <summary>
        /// Reads each value fresh from the globals and the master server, so the figures reflect
        /// the state at the moment the dialog opens.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual XPreShow(params __Usual[] i)
        {

        ((XFixedText)oDCFxTemp2).Buffer = GLOcTEMPPATH;
        ((XFixedText)oDCFxMainP2).Buffer = GLOcPRINTER;

        ((XFixedText)oDCFxMemo2).Buffer = AllTrim(AsString(Memory(1))) ;

        ((XFixedText)oDCFxReso2).Buffer = AllTrim(AsString(Memory(100))) + "%" ;


        ((XFixedText)oDCFxMaster).Buffer = Transform(((VO.DataServer)GLOoIVMASTER).RecCount,"99,999,999");
        ((XFixedText)oDCFxUndeleted).Buffer = Transform(((VO.DbServer)GLOoIVMASTER).OrderKeyCount(),"99,999,999");
        ((XFixedText)oDCFxOs2).Buffer = "OS: " + OS(true);
        ((XFixedText)oDCFxNetName).Buffer = "User Name:  " + AllTrim(GLOcOPERATOR);
        ((XFixedText)oDCFxIPAddress).Buffer = "IP Address: " + XGetIPAddress();
        ((XFixedText)oDCFxComputerName).Buffer = "Computer Name: " + (GLOlTERMSERV ? "TORDANIX SERVER" : GLOcCOMPUTER);




        // No step here has a failure branch, so true is returned unconditionally, unlike
        // StatWindow, which returns false when its file won't open.
        return true;
        }

}
