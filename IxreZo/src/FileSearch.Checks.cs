/*
 * Decides whether the current client and its linked records pass the search window's filters:
 * branch, presence in related files, date and code exclusions, occupation and per-record
 * transaction criteria. Every check works from the client number in nClient. It seeks that number,
 * or its 7-character Str2 key, in a related file, then walks forward while _oano still equals
 * nClient. These checks move the shared servers' cursors through Seek and Skip, so callers must
 * not rely on a cursor position afterwards. CheckForX also marks a failing client through
 * MakeItX("N").
 */
using System.Windows.Forms;
using XSharp;
using XSharp.RDD;
using System.Linq;
using A = XSharp.RDD.Enums;

public partial class FileSearch : XDataWindow
{
	/// <summary>
	/// With multi-branch off or all committees selected, every record passes. Otherwise the
	/// record's _fbranch is looked up in aBrnSelect, or compared with the home branch when there is
	/// no selection list.
	/// </summary>
	public virtual __Usual BranchQual(XUseFile oServer)
	{
		BranchFilter2 filter = new BranchFilter2();
		
		// count is a ref alias, so the AScan result below is written straight into the static
		// FileSearch.CurrentCount, where other code can read it.
		ref uint count = ref FileSearch.CurrentCount;
		if (!ZipCodes.Functions.GLOlMULTIBRN)
		{
			return true;
		}
		if (lAllCmtes)
		{
			return true;
		}
		if (!XSharp.RT.Functions.Empty(aBrnSelect))
		{
			filter.nBranch = (uint)oServer.FIELDGET(FormFieldSymbols._fbranch);
			// AScan returns the 1-based position of the first row accepted by
			// filter.MatchesBranch, which reads nBranch set just above, or 0 when no row is
			// accepted.
			count = XSharp.RT.Functions.AScan(aBrnSelect, new CodeBlock(new Projector<__Usual, __Usual>(filter.MatchesBranch), " { |x| x[1] = nBranch }"));
			if (0 != count)
			{
				// The position is 1-based, so it is reduced by one for the zero-based indexer; a
				// listed branch passes only when column 1 of its row matches "Y".
				return __Usual.__InexactEquals(aBrnSelect[(int)count - 1, 1], "Y");
			}
			// A branch missing from the selection list still passes when it is the home branch
			// GLOnBRANCHNO.
			if ((!lAllCmtes)&& (filter.nBranch != ZipCodes.Functions.GLOnBRANCHNO))
			{
				return false;
			}
			return true;
		}
		// With no selection list, only records of the home branch pass.
		if (oServer.FIELDGET(FormFieldSymbols._fbranch) == ZipCodes.Functions.GLOnBRANCHNO)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// For each related file whose nS flag is 1, except the file named by cFirst, the client needs
	/// at least one record that passes that file's SearchL test; the first file that fails returns
	/// false at once.
	/// </summary>
	public virtual __Usual CheckemOut(params __Usual[] args)
	{
		object lGo = null;
		
		lGo = false;
		if ((nSMaster == 1)&& (cFirst != "M"))
		{
			// The master file is sought by the numeric nClient, and only the record Seek lands on
			// goes to SearchLM; a failed seek rejects the client.
			if ((bool)oIvMaster.Seek(nClient, false, false))
			{
				if (!(bool)SearchLM(false, oIvMaster))
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		if ((nSDonor == 1)&& (cFirst != "C"))
		{
			if ((bool)oIvRopnKsh.Seek(XSharp.RT.Functions.Str2((__Float)nClient, 7), false, false))
			{
				// lGo is reset for each file so that a hit in an earlier file cannot satisfy this
				// one.
				lGo = false;
				// The walk depends on the index grouping a client's records together and stops at
				// the first record with another _oano or at end of file.
				while (oIvRopnKsh.FIELDGET(FormFieldSymbols._oano) == nClient && !(bool)oIvRopnKsh.EoF)
				{
					// The loop keeps going after a hit, so the cursor always ends past this
					// client's records.
					if ((bool)SearchLC(false))
					{
						lGo = true;
					}
					oIvRopnKsh.Skip(1);
				}
				if (!(bool)lGo)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		if ((nSExp == 1)&& (cFirst != "E"))
		{
			if ((bool)ExpenseServer.Seek(XSharp.RT.Functions.Str2((__Float)nClient, 7), false, false))
			{
				lGo = false;
				while (ExpenseServer.FIELDGET(FormFieldSymbols._oano) == nClient && !(bool)ExpenseServer.EoF)
				{
					if ((bool)SearchLE(false, false))
					{
						lGo = true;
					}
					ExpenseServer.Skip(1);
				}
				if (!(bool)lGo)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		if ((nSWorker == 1)&& (cFirst != "W"))
		{
			if ((bool)oIvWopnKsh.Seek(XSharp.RT.Functions.Str2((__Float)nClient, 7), false, false))
			{
				lGo = false;
				while (oIvWopnKsh.FIELDGET(FormFieldSymbols._oano) == nClient && !(bool)oIvWopnKsh.EoF)
				{
					if ((bool)SearchLW(false))
					{
						lGo = true;
					}
					oIvWopnKsh.Skip(1);
				}
				if (!(bool)lGo)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		if ((nSContact == 1)&& (cFirst != "V"))
		{
			if ((bool)VoterServer.Seek(XSharp.RT.Functions.Str2((__Float)nClient, 7), false, false))
			{
				lGo = false;
				while (VoterServer.FIELDGET(FormFieldSymbols._oano) == nClient && !(bool)VoterServer.EoF)
				{
					if ((bool)SearchLV(false))
					{
						lGo = true;
					}
					VoterServer.Skip(1);
				}
				if (!(bool)lGo)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		if ((nSList == 1)&& (cFirst != "G"))
		{
			if ((bool)DataFile.Seek(XSharp.RT.Functions.Str2((__Float)nClient, 7), false, false))
			{
				lGo = false;
				while (DataFile.FIELDGET(FormFieldSymbols._oano) == nClient && !(bool)DataFile.EoF)
				{
					if ((bool)SearchLG(false))
					{
						lGo = true;
					}
					DataFile.Skip(1);
				}
				if (!(bool)lGo)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		if ((nSItem == 1)&& (cFirst != "F"))
		{
			if ((bool)oIvIopnKsh.Seek(XSharp.RT.Functions.Str2((__Float)nClient, 7), false, false))
			{
				lGo = false;
				while (oIvIopnKsh.FIELDGET(FormFieldSymbols._oano) == nClient && !(bool)oIvIopnKsh.EoF)
				{
					if ((bool)SearchLF(false))
					{
						lGo = true;
					}
					oIvIopnKsh.Skip(1);
				}
				if (!(bool)lGo)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Runs CheckForX on each enabled related file except cSearch and skips the remaining files
	/// once one check fails. Donor, worker, contact and list files get a second pass with an empty
	/// exclude list and the mail-date range, so that pass tests dates only; the expense file gets
	/// one pass.
	/// </summary>
	public virtual __Usual CheckForD(string cSearch)
	{
		bool lGo = false;
		
		lGo = true;
		if ((lDDonor)&& (cSearch != "C"))
		{
			lGo = (bool)CheckForX("C", oIvRopnKsh, aCExcl, aCDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABCONT1.DateExcludeCBX), "Checked"));
			if (lGo)
			{
				lGo = (bool)CheckForX("C", oIvRopnKsh, new __Array(), aCMailDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABCONT1.MailDateExcludeCBX), "Checked"));
			}
		}
		if (((lDExp)&& lGo)&& (cSearch != "E"))
		{
			lGo = (bool)CheckForX("E", ExpenseServer, aEExcl, aEDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABEXP1.DateExcludeCBX), "Checked"));
		}
		if (((lDWorker)&& lGo)&& (cSearch != "W"))
		{
			lGo = (bool)CheckForX("W", oIvWopnKsh, aWExcl, aWDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABWORK.DateExcludeCBX), "Checked"));
			if (lGo)
			{
				lGo = (bool)CheckForX("W", oIvWopnKsh, new __Array(), aWMailDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABWORK.MailDateExcludeCBX), "Checked"));
			}
		}
		if (((lDContact)&& lGo)&& (cSearch != "V"))
		{
			lGo = (bool)CheckForX("V", VoterServer, aVExcl, aVDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABVOTER.DateExcludeCBX), "Checked"));
			if (lGo)
			{
				lGo = (bool)CheckForX("V", VoterServer, new __Array(), aVMailDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABVOTER.MailDateExcludeCBX), "Checked"));
			}
		}
		if (((lDList)&& lGo)&& (cSearch != "G"))
		{
			lGo = (bool)CheckForX("G", DataFile, aGExcl, aGDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABLIST.DateExcludeCBX), "Checked"));
			if (lGo)
			{
				lGo = (bool)CheckForX("G", DataFile, new __Array(), aGMailDate, (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABLIST.MailDateExcludeCBX), "Checked"));
			}
		}
		return lGo;
	}
	
	/// <summary>
	/// Returns true when the seek finds nothing. Otherwise it fails on the client's first record
	/// whose _odate lies in the inclusive range aDate[0]..aDate[1] while lDateExclude is set, or
	/// whose _ocode is in aExclude.
	/// </summary>
	public virtual __Usual CheckForX(string cFType, XUseFile oIvServer, __Array aExclude, __Array aDate, bool lDateExclude)
	{
		bool lGo = false;
		
		lGo = true;
		if ((bool)oIvServer.Seek(XSharp.RT.Functions.Str2((__Float)nClient, 7), false, false))
		{
			while (oIvServer.FIELDGET(FormFieldSymbols._oano) == nClient && !(bool)oIvServer.EoF)
			{
				if (lDateExclude)
				{
					// Both ends count as inside: a record dated exactly aDate[1] is excluded.
					if (oIvServer.FIELDGET(FormFieldSymbols._odate) >= aDate[0] && oIvServer.FIELDGET(FormFieldSymbols._odate) <= aDate[1])
					{
						lGo = false;
						break;
					}
				}
				if ((!XSharp.RT.Functions.Empty(aExclude))&& XSharp.RT.Functions.AScan(aExclude, oIvServer.FIELDGET(FormFieldSymbols._ocode)) != 0)
				{
					lGo = false;
					break;
				}
				oIvServer.Skip(1);
			}
		}
		if ((!lGo))
		{
			// The client is marked through MakeItX("N") before false is returned.
			MakeItX("N");
		}
		return lGo;
	}
	
	/// <summary>
	/// The result starts as the state of the exclude checkbox. A listed occupation flips it: with
	/// exclude checked, a listed occupation gives false and an unlisted one true, and with it
	/// unchecked the reverse.
	/// </summary>
	public virtual __Usual ChkOccStr(uint nTemLen)
	{
		uint x = 0;
		bool lPos = false;
		
		lPos = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABMAIN1.OccExcludeCBX), "Checked");
		if (XSharp.RT.Functions.Empty(oIvMaster.FIELDGET(FormFieldSymbols._focc)))
		{
			// With no occupation on file, lOccMissingCode rejects the client; otherwise the
			// checkbox state decides.
			if (lOccMissingCode)
			{
				return false;
			}
			else
			{
				return lPos;
			}
		}
		else
		{
			x = 1;
			// Scans the first nTemLen entries of Occupations, with x 1-based; when nTemLen is 0
			// the loop does not run and the checkbox state is returned.
			while (!(x > nTemLen))
			{
				if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FormFieldSymbols._focc), Occupations[(int)x - 1]))
				{
					lPos = __Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABMAIN1.OccExcludeCBX), "Checked"), false);
					break;
				}
				x = x + 1;
			}
			return lPos;
		}
	}
	
	/// <summary>
	/// Tests the current record of oServer against the filter arrays; an empty array imposes no
	/// limit, and the first test that fails returns false.
	/// </summary>
	public virtual __Usual MatchesSearchCriteria(string cType, XUseFile oServer, __Array aSearchCodes, __Array aSkip, __Array aAcct, __Array aDate, bool lDateSkip, __Array aCat, __Array aCatSkip, __Array aPGYR, __Array aPGYRSkip, __Array aForm, bool lFormSkip, __Array aType, bool lTypeSkip, string cGLER, __Float nAmount1, __Float nAmount2)
	{
		if (XSharp.RT.Functions.ALen(aSearchCodes) > 0 && XSharp.RT.Functions.AScan(aSearchCodes, oServer.FIELDGET(FormFieldSymbols._ocode)) == 0)
		{
			return false;
		}
		else if (XSharp.RT.Functions.ALen(aSkip) > 0 && XSharp.RT.Functions.AScan(aSkip, oServer.FIELDGET(FormFieldSymbols._ocode)) != 0)
		{
			return false;
		}
		else if (XSharp.RT.Functions.ALen(aAcct) > 0 && XSharp.RT.Functions.AScan(aAcct, oServer.FIELDGET(FormFieldSymbols._ocr)) == 0 && XSharp.RT.Functions.AScan(aAcct, oServer.FIELDGET(FormFieldSymbols._odr)) == 0)
		{
			return false;
		}
		// A record outside the inclusive range aDate[0]..aDate[1] is rejected.
		if (XSharp.RT.Functions.ALen(aDate) != 0)
		{
			if (oServer.FIELDGET(FormFieldSymbols._odate) >= aDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aDate[1])
			{
				if (lDateSkip)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		if (XSharp.RT.Functions.ALen(aCat) != 0)
		{
			// The include list rejects a blank category, while the skip list below lets a blank
			// category through.
			if (XSharp.RT.Functions.Empty(oServer.FIELDGET(FormFieldSymbols._ocat)) || XSharp.RT.Functions.AScan(aCat, oServer.FIELDGET(FormFieldSymbols._ocat)) == 0)
			{
				return false;
			}
		}
		if (XSharp.RT.Functions.ALen(aCatSkip) != 0)
		{
			if (!XSharp.RT.Functions.Empty(oServer.FIELDGET(FormFieldSymbols._ocat)) && XSharp.RT.Functions.AScan(aCatSkip, oServer.FIELDGET(FormFieldSymbols._ocat)) != 0)
			{
				return false;
			}
		}
		// A category of "OTH ", or one found inside "14   15   " while lFederal is set, must
		// appear in aCat itself, so it fails even when aCat is empty.
		if ((__Usual.__InexactEquals(oServer.FIELDGET(FormFieldSymbols._ocat), "OTH "))|| (XSharp.Core.Functions.Instr((string)oServer.FIELDGET(FormFieldSymbols._ocat), "14   15   ")&& (lFederal)))
		{
			if (XSharp.RT.Functions.AScan(aCat, oServer.FIELDGET(FormFieldSymbols._ocat)) == 0)
			{
				return false;
			}
		}
		if (XSharp.RT.Functions.ALen(aPGYR) != 0)
		{
			if (XSharp.RT.Functions.Empty(oServer.FIELDGET(FormFieldSymbols._opgyr)) || XSharp.RT.Functions.AScan(aPGYR, oServer.FIELDGET(FormFieldSymbols._opgyr)) == 0)
			{
				return false;
			}
		}
		if (XSharp.RT.Functions.ALen(aPGYRSkip) != 0)
		{
			if (!XSharp.RT.Functions.Empty(oServer.FIELDGET(FormFieldSymbols._opgyr)) && XSharp.RT.Functions.AScan(aPGYRSkip, oServer.FIELDGET(FormFieldSymbols._opgyr)) != 0)
			{
				return false;
			}
		}
		if (XSharp.RT.Functions.ALen(aType) != 0)
		{
			// In include mode a blank or unlisted type fails; in skip mode only a listed type
			// fails.
			if (!(lTypeSkip))
			{
				if (XSharp.RT.Functions.Empty(oServer.FIELDGET(FormFieldSymbols._otype)) || XSharp.RT.Functions.AScan(aType, oServer.FIELDGET(FormFieldSymbols._otype)) == 0)
				{
					return false;
				}
			}
			if (lTypeSkip)
			{
				if (XSharp.RT.Functions.AScan(aType, oServer.FIELDGET(FormFieldSymbols._otype)) != 0)
				{
					return false;
				}
			}
		}
		// The form code in _occi follows the same include-or-skip rule as the type.
		if (XSharp.RT.Functions.ALen(aForm) != 0)
		{
			if (!(lFormSkip))
			{
				if (XSharp.RT.Functions.Empty(oServer.FIELDGET(FormFieldSymbols._occi)) || XSharp.RT.Functions.AScan(aForm, oServer.FIELDGET(FormFieldSymbols._occi)) == 0)
				{
					return false;
				}
			}
			if (lFormSkip)
			{
				if (XSharp.RT.Functions.AScan(aForm, oServer.FIELDGET(FormFieldSymbols._occi)) != 0)
				{
					return false;
				}
			}
		}
		// cGLER picks the amount test: G needs at least nAmount1, L at most nAmount1, R the
		// inclusive range nAmount1..nAmount2; any other letter sets no limit.
		if (!(XSharp.RT.Functions.Empty(cGLER)))
		{
			if (cGLER == "G")
			{
				if ((__Float)oServer.FIELDGET(FormFieldSymbols._oamt) < nAmount1)
				{
					return false;
				}
			}
			else if (cGLER == "L")
			{
				if ((__Float)oServer.FIELDGET(FormFieldSymbols._oamt) > nAmount1)
				{
					return false;
				}
			}
			else if (cGLER == "E")
			{
				// Both sides are formatted as Str3 width 12 with 2 decimals, so 10.004 and 10.00
				// both become "10.00" and count as equal.
				if (XSharp.RT.Functions.Str3((__Float)oServer.FIELDGET(FormFieldSymbols._oamt), 12, 2) != XSharp.RT.Functions.Str3(nAmount1, 12, 2))
				{
					return false;
				}
			}
			else if (cGLER == "R")
			{
				if ((__Float)oServer.FIELDGET(FormFieldSymbols._oamt) < nAmount1 || (__Float)oServer.FIELDGET(FormFieldSymbols._oamt) > nAmount2)
				{
					return false;
				}
			}
		}
		return true;
	}
}
