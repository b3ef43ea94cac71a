/*
 * Fills an edit form's fields from a code record, found by "E" plus the item field's text, then
 * gives defaults to fields that are still empty. If the lookup fails, it shows a message and
 * returns NIL without changing any field. The Credit and CCI defaults apply only when nNewOrEdit
 * is below 2.
 */
using System;
using XSharp;
using XSharp.Internal;
using ZipCodes;

#pragma warning disable 162
#pragma warning disable 219

public partial class EditExp : EditHistory
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ResetInfo(params __Usual[] x)
	{
		Pointer = new VO.Pointer(5);
		XUseFile ivCodes = Functions.GLOoIVCODES0;
		// The seek matches against the CODE order, so that order must be set before the seek.
		ivCodes.SetOrder("CODE");
		if (!ivCodes.Seek("E" + oDCItemCSLE.Buffer))
		{
			Functions.MsgBox("Cannot find  E" + oDCItemCSLE.Buffer);
			Pointer = new VO.Pointer(6);
			return __Usual._NIL;
		}

		// These three fields are overwritten from the record each time. The empty checks for debit
		// and category below therefore fill in only when the stored value was blank.
		oDCDebitSLE.CurrentText = XSharp.Core.Functions.RTrim((string)ivCodes.FIELDGET(SymbolTable._facct));
		CategoryEdit.CurrentText = XSharp.Core.Functions.RTrim((string)ivCodes.FIELDGET(SymbolTable._fcat));
		oDCEventSLE.CurrentText = XSharp.Core.Functions.RTrim((string)ivCodes.FIELDGET(SymbolTable._fprog));
		if (XSharp.RT.Functions.Empty(oDCDateSLE.Buffer))
		{
			oDCDateSLE.Buffer = Functions.GLOdENTRYDATE;
		}
		if (XSharp.RT.Functions.Empty(oDCTypeSLE.Buffer))
		{
			oDCTypeSLE.Buffer = cDefType;
			cRType = cDefType;
		}
		if (XSharp.RT.Functions.Empty(CategoryEdit.Buffer))
		{
			CategoryEdit.Buffer = StDefCat();
		}
		if (XSharp.RT.Functions.Empty(ElectionEdit.Buffer))
		{
			ElectionEdit.Buffer = cDefPGYR;
		}
		if (XSharp.RT.Functions.Empty(oDCDebitSLE.Buffer))
		{
			oDCDebitSLE.Buffer = cDefDR;
		}
		if (XSharp.RT.Functions.Empty(oDCCreditSLE.Buffer) && nNewOrEdit < 2)
		{
			oDCCreditSLE.Buffer = cDefCR;
		}
		if (XSharp.RT.Functions.Empty(oDCCCISLE.Buffer) && nNewOrEdit < 2)
		{
			oDCCCISLE.Value = cDefCCI;
			if (__Usual.__InexactEquals(oDCCCISLE.Buffer, "Check"))
			{
				oDCCheckSLE.Enable();
			}
		}
		// This runs whether or not the CCI default was just applied. Any "Check" entry whose check
		// number is still 0 gets nNextCheck.
		if (__Usual.__InexactEquals(oDCCheckSLE.Buffer, 0) && __Usual.__InexactEquals(oDCCCISLE.Buffer, "Check"))
		{
			oDCCheckSLE.Buffer = nNextCheck;
		}
		oCCPBLINEDONE.Enable();
		oCCPBLineLOG.Enable();
		Pointer = new VO.Pointer(6);
		return __Usual._NIL;
	}
}
