/*
 * Decides whether the current contribution record of oIvRopnKsh passes the contribution search,
 * and returns false at the first check it fails. The quick record tests run first: branch, key,
 * OTYPE, OCHTYPE, the unmailed box, entry date and mail date. Unless lAllDonor is set, the
 * exclusion lists, the letter code, MatchesSearchCriteria, the prior date windows and the
 * cumulative test run next. SearchFinal and AddTem run last, and only when the record has passed.
 * The criteria come from fields filled before the call and from the boxes of the oTPTAB pages,
 * which are read again on every record.
 */
#pragma warning disable 1591

#region Using directives
using System;
using System.Windows.Forms;
using XSharp;
using static XSharp.RT.Functions;

#endregion

public partial class FileSearch
{
	public virtual __Usual SearchLC(bool lAddRec)
	{
		bool x;
		int y = 0;
		XSharp.RT.Functions.DoEvents();
		x = true;
		CCheck(1);
		if (!BranchQual(oIvRopnKsh))
		{
			return false;
		}
		// The key check runs only when lCheckTheKey is set and cFirst is not M.
		if (cFirst != "M" && lCheckTheKey)
		{
			if (!KeyCheck(oIvRopnKsh))
			{
				return false;
			}
		}
		// Instr tests whether OTYPE occurs in "RA/PL". Such a type, for example RA, passes only
		// when it is listed in aCType, and it is always rejected while aCType is empty.
		if (XSharp.Core.Functions.Instr((string)oIvRopnKsh.FIELDGET(FormFieldSymbols._otype), "RA/PL"))
		{
			if (Empty(aCType) || AScan(aCType, oIvRopnKsh.FIELDGET(FormFieldSymbols._otype)) == 0)
			{
				return false;
			}
		}
		// PS charge types never pass. The next test drops EA charge types only when the conduit
		// skip box is checked.
		if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._ochtype), "PS"))
		{
			return false;
		}
		if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABSEARCH.ConduitSkipCBX), "Checked"), true) &&
			__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._ochtype), "EA"))
		{
			return false;
		}
		// nClient keeps this record's OANO from here on. The cumulative block below seeks the
		// master with it.
		nClient = (uint)oIvRopnKsh.FIELDGET(FormFieldSymbols._oano);
		if (!LookForX())
		{
			return false;
		}
		if (!CheckForD("C"))
		{
			return false;
		}
		if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABOUTPUT.UnmailedCBX), "Checked"), true) &&
			(!Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._oltr)) || !Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._omail))))
		{
			return false;
		}
		// Check Entry Date
		if (!Empty(aCEntryDT))
		{
			if (oIvRopnKsh.FIELDGET(FormFieldSymbols._fdt) < aCEntryDT[0] ||
				(__Usual)XSharp.Core.Functions.SubStr3((string)oIvRopnKsh.FIELDGET(FormFieldSymbols._fdt), 1, 13) > aCEntryDT[1])
			{
				return false;
			}
		}
		// Inside the mail range the record fails when the skip box is checked, and outside the
		// range it fails when the box is clear, so the box turns the range into outside only.
		// Example: range of one month, mail date a week after it, box clear, so the record is
		// rejected.
		if (!Empty(aCMailDate))
		{
			if (oIvRopnKsh.FIELDGET(FormFieldSymbols._omail) < aCMailDate[0] ||
				oIvRopnKsh.FIELDGET(FormFieldSymbols._omail) > aCMailDate[1])
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT1.MailDateSkipCBX), "Checked"), false))
				{
					return false;
				}
			}
			else
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT1.MailDateSkipCBX), "Checked"), true))
				{
					return false;
				}
			}
		}
		// When lAllDonor is set, none of the tests from here down to the cumulative block apply.
		if (!lAllDonor)
		{
			if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT2.PoliticalCBX), "Checked"), true) &&
				Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._ocat)))
			{
				return false;
			}
			// Each exclusion below marks the record with MakeItX("N") before rejecting it, while
			// the skips elsewhere reject without marking.
			if (lDDonor)
			{
				if (ALen(aCExcl) > 0 && AScan(aCExcl, oIvRopnKsh.FIELDGET(FormFieldSymbols._ocode)) != 0)
				{
					MakeItX("N");
					return false;
				}
				if (ALen(aCCatExcl) > 0 && AScan(aCCatExcl, oIvRopnKsh.FIELDGET(FormFieldSymbols._ocat)) != 0)
				{
					MakeItX("N");
					return false;
				}
				if (ALen(aCPGYRExcl) > 0 && AScan(aCPGYRExcl, oIvRopnKsh.FIELDGET(FormFieldSymbols._opgyr)) != 0)
				{
					MakeItX("N");
					return false;
				}
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT1.DateExcludeCBX), "Checked"), true) &&
					oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) >= aCDate[0] &&
					oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= aCDate[1])
				{
					MakeItX("N");
					return false;
				}
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT1.MailDateExcludeCBX), "Checked"), true) &&
					(oIvRopnKsh.FIELDGET(FormFieldSymbols._omail) >= aCMailDate[0] &&
					oIvRopnKsh.FIELDGET(FormFieldSymbols._omail) <= aCMailDate[1]))
				{
					MakeItX("N");
					return false;
				}
			}
			// When a letter code is given, the exclude box rejects and marks matching codes, and
			// the skip box rejects them without marking. With neither box checked, the code must
			// match.
			if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT1.LetrCodeSLE), "CurrentText")))
			{
				if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT1.LetrExclCBX), "Checked"), true))
				{
					if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._olcode), IVarGet(__Usual.ToObject(oTPTABCONT1.LetrCodeSLE), "CurrentText")))
					{
						MakeItX("N");
						return false;
					}
				}
				else if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT1.LetrSkipCBX), "Checked"), true))
				{
					if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._olcode), IVarGet(__Usual.ToObject(oTPTABCONT1.LetrCodeSLE), "CurrentText")))
					{
						return false;
					}
				}
				else
				{
					if (__Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._olcode), IVarGet(__Usual.ToObject(oTPTABCONT1.LetrCodeSLE), "CurrentText")))
					{
						return false;
					}
				}
			}
			x = MatchesSearchCriteria("C",
								oIvRopnKsh,
								aCCode,
								aCSkip,
								aCAcct,
								aCDate,
								IVarGet(__Usual.ToObject(oTPTABCONT1.DateSkipCBX), "Checked"),
								categoryList,
								aCCatSkip,
								pgyrList,
								pgyrSkipList,
								aCForm,
								__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT2.FormSkipCBX), "Checked"), true),
								aCType,
								__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABCONT2.TypeSkipCBX), "Checked"), true),
								(string)IVarGet(__Usual.ToObject(oTPTABCONT1.AmtGLER), "Buffer"),
								(__Float)IVarGet(__Usual.ToObject(oTPTABCONT1.Amount1SLE), "Buffer"),
								(__Float)IVarGet(__Usual.ToObject(oTPTABCONT1.Amount2SLE), "Buffer"));
			// Only when both year fields are empty, the record must fall in at least one of the
			// two windows. For example, a date inside aPDate2 but outside aPDate1 still passes.
			// This step can turn a pass into a fail, but never the reverse.
			if (x && (!Empty(aPDate1) || !Empty(aPDate2)))
			{
				if (Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.Year1SLE), "CurrentText") + IVarGet(__Usual.ToObject(oTPTABCONT2.Year2SLE), "CurrentText")))
				{
					x = false;
					if (!Empty(aPDate1) &&
						oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) >= aPDate1[0] &&
						oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= aPDate1[1])
					{
						x = true;
					}
					if (!Empty(aPDate2) &&
						oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) >= aPDate2[0] &&
						oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= aPDate2[1])
					{
						x = true;
					}
				}
			}
			if (cumulative && x)
			{
				// y stays 0 unless all of these hold: lRelated is set, the master is not already
				// on nClient, its FKEY is 1 (tested before the seek), and the seek finds nClient.
				// Then y is the found record's FHANO.
				if (lRelated && __Usual.__InexactNotEquals(oIvMaster.FIELDGET(FormFieldSymbols._fano), nClient) &&
					__Usual.__InexactEquals(oIvMaster.FIELDGET(FormFieldSymbols._fkey), "1") && (bool)oIvMaster.Seek(nClient, false, false))
				{
					y = (int)oIvMaster.FIELDGET(FormFieldSymbols._fhano);
				}
				x = CumulativeSearch("C", oIvRopnKsh, y);
			}
		}
		// SearchFinal runs only on a pass, with more than one search, when lAlreadyF is clear and
		// cFirst occurs in "CT".
		if (XSharp.Core.Functions.Instr(cFirst, "CT") && nSearches > 1 && x && !lAlreadyF)
		{
			x = SearchFinal("C", oIvRopnKsh);
		}
		// Only a passing record is added, and only when the caller asks for it with lAddRec.
		if (x && lAddRec)
		{
			AddTem("C", oIvRopnKsh);
		}
		return x;
	}
}

#pragma warning restore 1591
