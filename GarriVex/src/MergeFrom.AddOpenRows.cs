/*
 * Adds an opening row for the client in nClientNo to one of two tables, unless that client already
 * has a row with the same code and date. Each method seeks the client number, scans that client's
 * rows for a match, and appends and fills a new row only when none is found. Add2Gopn writes to
 * oIvGopnKsh, and Add2Iopn writes to oIvIopnKsh. Add2Iopn also needs a positive amount and stores
 * a fixed description with it.
 */
using XSharp;
#pragma warning disable 1591
/// <include file="Gui.xml" path="doc/MergeFrom/Add2Gopn/*" />
public partial class MergeFrom : MergeImport
{
	/// <include file="Gui.xml" path="doc/MergeFrom/Add2Gopn/*" />
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"cCode","dDate"})]
	public virtual __Usual Add2Gopn(params __Usual[] x)
	{
		__Usual cCode = x?.Length >= 1 ? x[0] : __Usual._NIL;
		__Usual dDate = x?.Length >= 2 ? x[1] : __Usual._NIL;
		bool lReturn;
		bool lWasRecFound = false;
		lReturn = false;
		// Seek uses the client number as a seven-character string; if it finds nothing, the scan
		// is skipped and a new row is appended.
		if ((bool)oIvGopnKsh.Seek(XSharp.RT.Functions.Str2(nClientNo, 7), false, false))
		{
			// The scan stops at the first row of another client or at end of file, so only this
			// client's rows are compared.
			while (__Usual.__InexactEquals(oIvGopnKsh.FIELDGET(FieldSymbols._oano), nClientNo) && !oIvGopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIvGopnKsh.FIELDGET(FieldSymbols._ocode), cCode) && __Usual.__InexactEquals(oIvGopnKsh.FIELDGET(FieldSymbols._odate), dDate))
				{
					lWasRecFound = true;
					break;
				}
				oIvGopnKsh.Skip(1);
			}
		}

		// The method returns true only when it appends a row; an existing match returns false and
		// leaves the table unchanged.
		if (!lWasRecFound)
		{
			oIvGopnKsh.NoLockAppend();
			oIvGopnKsh.FIELDPUT(FieldSymbols._oano, nClientNo);
			oIvGopnKsh.FIELDPUT(FieldSymbols._ocode, cCode);
			oIvGopnKsh.FIELDPUT(FieldSymbols._odate, dDate);

			oIvGopnKsh.XReplQ();

			lReturn = true;
		}

		return lReturn;
	}

	/// <include file="Gui.xml" path="doc/MergeFrom/Add2Iopn/*" />
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"cCode","dDate","nAmount"})]
	public virtual __Usual Add2Iopn(params __Usual[] x)
	{
		__Usual cCode = x?.Length >= 1 ? x[0] : __Usual._NIL;
		__Usual dDate = x?.Length >= 2 ? x[1] : __Usual._NIL;
		__Usual nAmount = x?.Length >= 3 ? x[2] : __Usual._NIL;
		bool lRet;
		bool lWasRecFound = false;
		lRet = false;
		if ((bool)oIvIopnKsh.Seek(XSharp.RT.Functions.Str2(nClientNo, 7), false, false))
		{
			while (__Usual.__InexactEquals(oIvIopnKsh.FIELDGET(FieldSymbols._oano), nClientNo) && !oIvIopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIvIopnKsh.FIELDGET(FieldSymbols._ocode), cCode) && __Usual.__InexactEquals(oIvIopnKsh.FIELDGET(FieldSymbols._odate), dDate))
				{
					lWasRecFound = true;
					break;
				}
				oIvIopnKsh.Skip(1);
			}
		}

		// An amount of zero or less adds nothing, even when no matching row exists, and lRet stays
		// false.
		if (nAmount > 0 && !lWasRecFound)
		{
			oIvIopnKsh.NoLockAppend();
			oIvIopnKsh.FIELDPUT(FieldSymbols._oano, nClientNo);
			oIvIopnKsh.FIELDPUT(FieldSymbols._ocode, cCode);
			oIvIopnKsh.FIELDPUT(FieldSymbols._odesc, "Cash on Hand");
			oIvIopnKsh.FIELDPUT(FieldSymbols._odate, dDate);
			oIvIopnKsh.FIELDPUT(FieldSymbols._oquan, nAmount);
			oIvIopnKsh.XReplQ();
			lRet = true;
		}
		return lRet;
	}
}
