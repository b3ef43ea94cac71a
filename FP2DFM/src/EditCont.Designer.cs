using System;
using XSharp;
using XSharp.Internal;
using XSharp.RDD;
using XSharp.RDD.Support;


public partial class EditCont : EditHistory {

[ClipperCallingConvention(new String[] {"nParAct"})]
public virtual __Usual EnableDisableControls(params __Usual[] args) {
	int ArgCount=args?.Length ?? 0;
	__Usual nParAct=ArgCount >= 1 ? args[0] : __Usual._NIL;
    if (__Usual.__InexactEquals(nParAct, (__Usual)0))
    {
        oDCbGrid.Disable();
        oDCItemCSLE.Disable();
        oDCItemDSLE.Disable();
        oDCDescSLE.Disable();
        oDCDateSLE.Disable();
        oDCAmountSLE.Disable();
        oDCCCISLE.Disable();
        oDCTypeSLE.Disable();
        oCCPBLINEDONE.Disable();
        oDCCommentSLE.Disable();
        oDCCheckSLE.Disable();
        oDCBatchSLE.Disable();
        oDCLetterSLE.Disable();
        oDCLetterDSLE.Disable();
        CategoryEdit.Disable();
        oDCCatDSLE.Disable();
        PgyrEdit.Disable();
        ElectionDescriptionField.Disable();
        oDCDebitSLE.Disable();
        oDCDebitDSLE.Disable();
        oDCCreditSLE.Disable();
        oDCCreditDSLE.Disable();
        oCCPBAbandon.Disable();
        oCCPBLineDELETE.Disable();
        oCCPBLineCLEAR.Disable();
        oCCPBMemo.Disable();
        oCCPBLineLOG.Disable();
        oCCPBSAVE.Disable();
        oCCPBDesc.Disable();
        oCardInfoDiag.Hide();
        oWireInfoDiag.Hide();
    }
    else {
        oDCbGrid.Enable();
        oDCItemCSLE.Enable();
        oDCItemDSLE.Enable();
        oDCDescSLE.Enable();
        oDCDateSLE.Enable();
        oDCAmountSLE.Enable();
        oDCCCISLE.Enable();
        if (__Usual.__InexactEquals(oDCCCISLE.CurrentText, "Charge"))    oCardInfoDiag.Show();
        else if (__Usual.__InexactEquals(oDCCCISLE.CurrentText, "Wire")) oWireInfoDiag.Show();
        oDCTypeSLE.Enable();
        oCCPBLINEDONE.Enable();
        oDCCommentSLE.Enable();
        oDCCheckSLE.Enable();
        oDCBatchSLE.Enable();
        oDCLetterSLE.Enable();
        oDCLetterDSLE.Enable();
        CategoryEdit.Enable();
        oDCCatDSLE.Enable();
        PgyrEdit.Enable();
        ElectionDescriptionField.Enable();
        oDCDebitSLE.Enable();
        oDCDebitDSLE.Enable();
        oDCCreditSLE.Enable();
        oDCCreditDSLE.Enable();
        oCCPBAbandon.Enable();
        oCCPBLineDELETE.Enable();
        oCCPBLineCLEAR.Enable();
        oCCPBMemo.Enable();
        oCCPBLineLOG.Enable();
        oCCPBSAVE.Enable();
        oCCPBDesc.Enable();
    }
    return __Usual._NIL;
}

}
