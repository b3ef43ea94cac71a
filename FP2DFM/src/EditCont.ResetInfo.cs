/*
 * Fills the entry form from an account code record and defaults. It shows pointer 5 and seeks "C"
 * plus the item text in the codes file ordered by CODE. On a miss it shows a message, sets pointer
 * 6 and returns NIL. Otherwise it copies charge, deposit and category, then fills empty fields
 * from defaults and enables the log control.
 */
using System;
using XSharp;
using VO;


#pragma warning disable RCS0056

public partial class EditCont : EditHistory
{
	public virtual __Usual ResetInfo(params __Usual[] args)
	{
		PgyrContext context = new PgyrContext();
		context.PgyrValueKey = "";
		this.Pointer = new __Usual(new VO.Pointer(5));

		XUseFile oAcctCodes = ZipCodes.Functions.GLOoIVCODES0;
		oAcctCodes.SetOrder("CODE");
		// The seek runs only for non-empty item text; with empty text, the fields below come from
		// the file's current record.
		if (!XSharp.RT.Functions.Empty(oDCItemCSLE.CurrentText) && (bool)!oAcctCodes.Seek("C" + oDCItemCSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("Cannot find  C" + oDCItemCSLE.Buffer);
			this.Pointer = new __Usual(new VO.Pointer(6));
			return __Usual._NIL;
		}
		// A zero charge leaves the amount field unchanged.
		if (__Usual.__InexactNotEquals(oAcctCodes.FIELDGET(SymbolTable._fchrg), 0))
		{
			oDCAmountSLE.Buffer = oAcctCodes.FIELDGET(SymbolTable._fchrg);
		}
		oDCCreditSLE.Buffer = XSharp.Core.Functions.RTrim((string)oAcctCodes.FIELDGET(SymbolTable._fdep));
		cCodeCat = (string)oAcctCodes.FIELDGET(SymbolTable._fcat);
		CategoryEdit.Buffer = XSharp.Core.Functions.RTrim(cCodeCat);
		if (XSharp.RT.Functions.Empty(oDCDateSLE.Buffer))
		{
			oDCDateSLE.Buffer = ZipCodes.Functions.GLOdENTRYDATE;
			dRDate = ZipCodes.Functions.GLOdENTRYDATE;
		}

		if (XSharp.RT.Functions.Empty(oDCCCISLE.Buffer))
		{
			oDCCCISLE.Value = cDefCCI;
			ShowHideCardCheck();
			cRCCI = (string)oDCCCISLE.CurrentText;
		}
		if (XSharp.RT.Functions.Empty(oDCTypeSLE.Buffer))
		{
			oDCTypeSLE.Buffer = cDefType;
			cRType = cDefType;
		}
		if (XSharp.RT.Functions.Empty(CategoryEdit.Buffer))
		{
			CategoryEdit.Buffer = this.GetDefaultCategory(false, "ResetInfo because it's empty");
		}
		if (XSharp.RT.Functions.Empty(PgyrEdit.Buffer))
		{
			PgyrEdit.Buffer = cDefPGYR;
			context.PgyrValueKey = cDefPGYR;
			// PgyrValueKey is set first so the context holds the default key; AScan returns 0 when
			// no element matches.
			pgyrElement = XSharp.RT.Functions.AScan(PgyrArray, new __Usual(new CodeBlock(new ConvertValue<__Usual, __Usual>(context.MatchesPgyrKeySecond), " {|x| x[1] == cTemPGYR }")));
			lastPgyr = context.PgyrValueKey;
		}
		if (XSharp.RT.Functions.Empty(oDCDebitSLE.Buffer))
		{
			oDCDebitSLE.Buffer = cDefDR;
		}
		if (XSharp.RT.Functions.Empty(oDCCreditSLE.Buffer))
		{
			oDCCreditSLE.Buffer = cDefCR;
		}
		oCCPBLineLOG.Enable();
		this.Pointer = new __Usual(new VO.Pointer(6));

		return __Usual._NIL;
	}
}
