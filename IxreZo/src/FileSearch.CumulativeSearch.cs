/*
 * Decides whether one client, identified by nClient, passes the cumulative filters on the search
 * form, and returns true or false. It first tries a stored verdict found by seeking oIvNofxxx with
 * cCombSeq plus the seven-character client number. Otherwise it walks the client's records in
 * oServer, can add the records of a related client, and builds totals, a count, a maximum, the
 * latest and earliest dates and codes, and per-year and per-_opgyr sums. Those figures are then
 * compared one by one through VGLER against the range controls on the oTPTABCONT2 or oTPTABEXP2
 * pages, chosen by cType. The index order and record position of oServer are put back before the
 * verdict is handed to MakeItX.
 */
using XSharp.RT;

public partial class FileSearch : XDataWindow {
/// <summary>
/// cType "C" selects the CONT tabs and the aC* lists, and any other value selects the EXP tabs and
/// the aE* lists. nRelated is a second client number whose records are added to the totals when
/// lRelated is set and nRelated is above zero. The result is a logical wrapped in a usual, and the
/// shared field arrays aCMatchAll and aEMatchAll are rewritten as a side effect.
/// </summary>
public virtual XSharp.__Usual CumulativeSearch(string cType, XUseFile oServer, int nRelated) {
	// y holds the running verdict. Every later assignment that could make it true is guarded by y
	// itself, so once it turns false it stays false.
	bool y = true;
	uint nRecNo;
	uint nAvgCount;
	// amt15 is the total amount, amt21 the record count, amt17 the highest single amount and amt1
	// the amount of the latest record. amt3 is the total inside the period range, amt9 the total
	// of records passing MatchesSearchCriteria, amt11 and amt13 the totals inside aPDate1 and
	// aPDate2, and amt19 the average.
	XSharp.__Float amt1, amt3, amt9, amt11, amt13, amt15, amt17, amt19, amt21;
	// dates1 tracks the latest record date and dates2 the earliest. Both start as the empty date
	// made by converting a blank string.
	XSharp.__Date dates1 = (XSharp.__Date) Functions.CToD(XSharp.Core.Functions.Space(10));
	XSharp.__Date dates2 = (XSharp.__Date) Functions.CToD(XSharp.Core.Functions.Space(10));
	XSharp.__Array chart = null;
	// cyear and cdate collect two-element rows of key and running total, keyed by year and by
	// _opgyr value. Both start empty on every call.
	XSharp.__Array cyear = new XSharp.__Array (new XSharp.__Usual[]{});
	XSharp.__Array cdate = new XSharp.__Array (new XSharp.__Usual[]{});
	uint i;
	string cCode = "";
	string cCode2 = "";
	string cTemCode = "";
	uint nDateYear = 0;
	ushort cElection = 0;
	string YSel;
	// These local functions stand in for codeblocks passed to AScan. They read cTemCode, nDateYear
	// and cElection by capture, so each variable must be assigned just before the scan that uses
	// it. The quoted string beside each is the codeblock text, where x[1] is the one-based form of
	// x[0] here.
	XSharp.__Usual MatchesTemCode(XSharp.__Usual x) {
		return x[0] == cTemCode;
	}
	XSharp.__Usual MatchesDateYear(XSharp.__Usual x) {
		return x[0] == nDateYear;
	}
	XSharp.__Usual MatchesElection(XSharp.__Usual x) {
		return x[0] == cElection;
	}
	// The Alt copies compare the same captured variables and are used by the related-client loop.
	XSharp.__Usual MatchesTemCodeAlt(XSharp.__Usual x) {
		return x[0] == cTemCode;
	}
	XSharp.__Usual MatchesDateYearAlt(XSharp.__Usual x) {
		return x[0] == nDateYear;
	}
	XSharp.__Usual MatchesElectionAlt(XSharp.__Usual x) {
		return x[0] == cElection;
	}
	// The record number is saved so GoTo can put the cursor back after the scan and on the
	// failed-seek exit.
	nRecNo = (uint) oServer.RecNo;
	amt15 = (XSharp.__Float) 0;
	amt1 = (XSharp.__Float) 0;
	amt3 = (XSharp.__Float) 0;
	amt13 = (XSharp.__Float) 0;
	amt17 = (XSharp.__Float) 0;
	amt9 = (XSharp.__Float) 0;
	amt11 = (XSharp.__Float) 0;
	amt19 = (XSharp.__Float) 0;
	amt21 = (XSharp.__Float) 0;
	nAvgCount = 0;
	// YSel picks the statistic that the average control tests: "AVERAGE", "MEDIAN" or "NUMBER".
	// The chart array of single amounts exists only for MEDIAN, so every AAdd to chart is guarded
	// by the same comparison.
	YSel = (string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMNSLE), "CurrentText");
	if (Functions.__StringEquals(YSel, "MEDIAN")) {
		chart = new XSharp.__Array (new XSharp.__Usual[]{});
	}
	dates1 = (XSharp.__Date) Functions.CToD(XSharp.Core.Functions.Space(10));
	dates2 = (XSharp.__Date) Functions.CToD(XSharp.Core.Functions.Space(10));
	cCode = XSharp.Core.Functions.Space(10);
	cCode2 = XSharp.Core.Functions.Space(10);
	// aCMatchAll and aEMatchAll are fields kept across calls, with rows of code and seen flag.
	// Clearing each flag to 0 here stops one client's matches from carrying over to the next.
	// nAvgCount is reused as the row count.
	if (lCMatchAll) {
		nAvgCount = Functions.ALen(aCMatchAll);
		for (i = 1; i <= nAvgCount; i += 1) {
			aCMatchAll[(int)i - 1, 1] = (XSharp.__Usual) 0;
		}
	}
	if (lEMatchAll) {
		nAvgCount = Functions.ALen(aEMatchAll);
		for (i = 1; i <= nAvgCount; i += 1) {
			aEMatchAll[(int)i - 1, 1] = (XSharp.__Usual) 0;
		}
	}
	// A stored "Y" or "N" answers at once without moving oServer, so nothing needs restoring. Any
	// other stored value, or a failed seek, falls through to the full computation.
	if (oIvNofxxx.Seek(new XSharp.__Usual[]{cCombSeq + Functions.Str2(nClient, 7), false, false})) {
		if (oIvNofxxx.FIELDGET(FormFieldSymbols._ovar) == "Y") {
			return true;
		}
		if (oIvNofxxx.FIELDGET(FormFieldSymbols._ovar) == "N") {
			return false;
		}
	}
	y = true;
	// When this condition holds, the server is switched to the FILE order and positioned on the
	// client's first record. Otherwise the loop starts from oServer's current record, which must
	// then already be the client's first one for the totals to be complete.
	if ((Functions.__StringEquals(cFirst, cType) && (lByCode || lByDate)) || (Functions.__StringEquals(cFirst, "C") && lByCounty)) {
		oServer.SetOrder(new XSharp.__Usual[]{"FILE"});
		// On a failed seek, the order chosen by lByCode, lByDate or lByCounty, tested in that
		// priority, is restored with the saved record before returning false.
		if (!oServer.Seek(new XSharp.__Usual[]{Functions.Str2(nClient, 7), false, false})) {
			if (lByCode) {
				oServer.SetOrder(new XSharp.__Usual[]{"CODE"});
			}
			else if (lByDate) {
				oServer.SetOrder(new XSharp.__Usual[]{"DATE"});
			}
			else if (lByCounty) {
				oServer.SetOrder(new XSharp.__Usual[]{"COUNTY"});
			}
			oServer.GoTo((XSharp.__Usual) nRecNo);
			return false;
		}
	}
	// Records are read while _oano equals nClient, so the client's records must be contiguous in
	// the current order. Records from other branches are left out unless lAllCmtes is set, but the
	// cursor still advances past them.
	while (oServer.FIELDGET(FormFieldSymbols._oano) == nClient && !oServer.EoF) {
		if (lAllCmtes || oServer.FIELDGET(FormFieldSymbols._fbranch) == ZipCodes.Functions.GLOnBRANCHNO) {
			amt15 = (XSharp.__Float) (amt15 + oServer.FIELDGET(FormFieldSymbols._oamt));
			amt21 += (XSharp.__Float) 1;
			if (Functions.__StringEquals(YSel, "MEDIAN")) {
				Functions.AAdd(chart, oServer.FIELDGET(FormFieldSymbols._oamt));
			}
			// amt17 starts at 0, so a client whose amounts are all negative keeps a highest value
			// of 0.
			if (oServer.FIELDGET(FormFieldSymbols._oamt) > amt17) {
				amt17 = (XSharp.__Float) oServer.FIELDGET(FormFieldSymbols._oamt);
			}
			// Using >= makes a later record in scan order win a tie on date. Example: two records
			// both dated 3 Jan, with amounts 50 then 80, leave amt1 at 80 and cCode from the
			// second record.
			if ((XSharp.__Date) oServer.FIELDGET(FormFieldSymbols._odate) >= dates1) {
				amt1 = (XSharp.__Float) oServer.FIELDGET(FormFieldSymbols._oamt);
				dates1 = (XSharp.__Date) oServer.FIELDGET(FormFieldSymbols._odate);
				cCode = (string) oServer.FIELDGET(FormFieldSymbols._ocode);
			}
			// The strict < keeps the first record read when two share the earliest date, and the
			// Empty test lets the first record seed dates2. cCode2 is the code tested against
			// aCFirst later.
			if (Functions.Empty(dates2) || (XSharp.__Date) oServer.FIELDGET(FormFieldSymbols._odate) < dates2) {
				dates2 = (XSharp.__Date) oServer.FIELDGET(FormFieldSymbols._odate);
				cCode2 = (string) oServer.FIELDGET(FormFieldSymbols._ocode);
			}
			if (Functions.__StringEquals(cType, "C")) {
				// Only records inside aCDate, inclusive at both ends, can mark a code as seen;
				// when aCDate is empty, any record can. AScan returns a one-based row number, or 0
				// when the code is not in the list.
				if (lCMatchAll) {
					if (Functions.Empty(aCDate) || (oServer.FIELDGET(FormFieldSymbols._odate) >= aCDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aCDate[1])) {
						cTemCode = (string) oServer.FIELDGET(FormFieldSymbols._ocode);
						i = Functions.AScan(aCMatchAll, (XSharp.__Usual) new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(MatchesTemCode), " { |x| x[1] == cTemCode }"));
						if (i != 0) {
							aCMatchAll[(int)i - 1, 1] = (XSharp.__Usual) 1;
						}
					}
				}
				// The period, aPDate and search totals all use inclusive date bounds, with element
				// 0 as the start and element 1 as the end.
				if (!Functions.Empty(aCDate)) {
					if (oServer.FIELDGET(FormFieldSymbols._odate) >= aCDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aCDate[1]) {
						amt3 = (XSharp.__Float) (amt3 + oServer.FIELDGET(FormFieldSymbols._oamt));
					}
				}
				// The search total is built only when the search comparison control has text,
				// because it is tested only then.
				if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.SearchGLER), "CurrentText"))) {
					if (MatchesSearchCriteria("C", oServer, aCCode, aCSkip, aCAcct, aCDate, (bool) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.DateSkipCBX), "Checked"), categoryList, aCCatSkip, pgyrList, pgyrSkipList, aCForm, Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.FormSkipCBX), "Checked") == true, aCType, Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.TypeSkipCBX), "Checked") == true, (string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.AmtGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.Amount1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.Amount2SLE), "Buffer"))) {
						amt9 = (XSharp.__Float) (amt9 + oServer.FIELDGET(FormFieldSymbols._oamt));
					}
				}
				if (!Functions.Empty(aPDate1)) {
					if (oServer.FIELDGET(FormFieldSymbols._odate) >= aPDate1[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aPDate1[1]) {
						amt11 = (XSharp.__Float) (amt11 + oServer.FIELDGET(FormFieldSymbols._oamt));
					}
				}
				if (!Functions.Empty(aPDate2)) {
					if (oServer.FIELDGET(FormFieldSymbols._odate) >= aPDate2[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aPDate2[1]) {
						amt13 = (XSharp.__Float) (amt13 + oServer.FIELDGET(FormFieldSymbols._oamt));
					}
				}
				// Example: records from 2020 for 100, 2021 for 40 and 2020 for 25 leave cyear as
				// {2020,125},{2021,40}. A new year row is added with total 0, and its index is
				// taken from ALen.
				if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.YearGLER), "CurrentText"))) {
					nDateYear = Functions.Year((XSharp.__Date) oServer.FIELDGET(FormFieldSymbols._odate));
					i = Functions.AScan(cyear, (XSharp.__Usual) new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(MatchesDateYear), " { |x| x[1] == nDateYear }"));
					if (i == 0) {
						Functions.AAdd(cyear, (XSharp.__Usual) new XSharp.__Array (new XSharp.__Usual[]{(XSharp.__Usual) nDateYear, (XSharp.__Usual) 0}));
						i = Functions.ALen(cyear);
					}
					cyear[(int)i - 1, 1] = cyear[(int)i - 1, 1] + oServer.FIELDGET(FormFieldSymbols._oamt);
				}
				// The grouping works the same way as for years, keyed by the _opgyr field cast to
				// ushort.
				if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.ElectionGLER), "CurrentText"))) {
					cElection = (ushort) oServer.FIELDGET(FormFieldSymbols._opgyr);
					i = Functions.AScan(cdate, (XSharp.__Usual) new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(MatchesElection), " { |x| x[1] == cElection }"));
					if (i == 0) {
						Functions.AAdd(cdate, (XSharp.__Usual) new XSharp.__Array (new XSharp.__Usual[]{(XSharp.__Usual) cElection, (XSharp.__Usual) 0}));
						i = Functions.ALen(cdate);
					}
					cdate[(int)i - 1, 1] = cdate[(int)i - 1, 1] + oServer.FIELDGET(FormFieldSymbols._oamt);
				}
			}
			else {
				if (lEMatchAll) {
					if (Functions.Empty(aEDate) || (oServer.FIELDGET(FormFieldSymbols._odate) >= aEDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aEDate[1])) {
						cTemCode = (string) oServer.FIELDGET(FormFieldSymbols._ocode);
						i = Functions.AScan(aEMatchAll, (XSharp.__Usual) new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(MatchesTemCodeAlt), " { |x| x[1] == cTemCode }"));
						if (i != 0) {
							aEMatchAll[(int)i - 1, 1] = (XSharp.__Usual) 1;
						}
					}
				}
				// On the EXP side, one record dated after LDateSLE, or on or before FDateSLE,
				// rejects the whole client at once. The break leaves the loop before Skip, and the
				// false y then skips the related-client pass and all range checks.
				if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.LDateSLE), "Buffer")) && oServer.FIELDGET(FormFieldSymbols._odate) > Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.LDateSLE), "Buffer")) {
					y = false;
					break;
				}
				if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.FDateSLE), "Buffer")) && oServer.FIELDGET(FormFieldSymbols._odate) <= Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.FDateSLE), "Buffer")) {
					y = false;
					break;
				}
				if (!Functions.Empty(aEDate)) {
					if (oServer.FIELDGET(FormFieldSymbols._odate) >= aEDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aEDate[1]) {
						amt3 = (XSharp.__Float) (amt3 + oServer.FIELDGET(FormFieldSymbols._oamt));
					}
				}
				if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.SearchGLER), "CurrentText"))) {
					if (MatchesSearchCriteria("E", oServer, aECode, aESkip, aEAcct, aEDate, (bool) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.DateSkipCBX), "Checked"), aECat, aECatSkip, aEPGYR, aEPGYRSkip, aEForm, Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.FormSkipCBX), "Checked") == true, aEType, Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.TypeSkipCBX), "Checked") == true, (string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.AmtGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.Amount1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP1.Amount2SLE), "Buffer"))) {
						amt9 = (XSharp.__Float) (amt9 + oServer.FIELDGET(FormFieldSymbols._oamt));
					}
				}
			}
		}
		oServer.Skip(1);
	}
	// These checks use the CONT2 date controls whatever cType is, and a set bound fails the client
	// when no date was found. LDateAfter needs the latest date strictly after its bound and
	// LDateBefore needs it on or before; FDateAfter and FDateBefore apply the same rules to the
	// earliest date. The else-if chain stops at the first failure.
	if (y) {
		if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.LDateAfterSLE), "Buffer")) && (Functions.Empty(dates1) || dates1 <= (XSharp.__Date) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.LDateAfterSLE), "Buffer"))) {
			y = false;
		}
		else if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.LDateBeforeSLE), "Buffer")) && (Functions.Empty(dates1) || dates1 > (XSharp.__Date) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.LDateBeforeSLE), "Buffer"))) {
			y = false;
		}
		else if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.FDateAfterSLE), "Buffer")) && (Functions.Empty(dates2) || dates2 <= (XSharp.__Date) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.FDateAfterSLE), "Buffer"))) {
			y = false;
		}
		else if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.FDateBeforeSLE), "Buffer")) && (Functions.Empty(dates2) || dates2 > (XSharp.__Date) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.FDateBeforeSLE), "Buffer"))) {
			y = false;
		}
	}
	// When those options are on, the earliest record's code must be in aCFirst and the latest
	// record's code in aCLast. AScan returns 0 when the code is absent.
	if (y) {
		if (lFirstCodes) {
			if (Functions.AScan(aCFirst, cCode2) == 0) {
				y = false;
			}
		}
		if (lLastCodes) {
			if (Functions.AScan(aCLast, cCode) == 0) {
				y = false;
			}
		}
	}
	// The related client's records are sought in the current order, which is FILE when the switch
	// above ran. They add to the total, count, median list, period, search, aPDate, year and
	// election sums. They do not touch the highest amount, the first and last dates or codes, or
	// the match-all flags. They always use the CONT criteria and lists, whatever cType is.
	if (y && lRelated && nRelated > 0) {
		if (oServer.Seek(new XSharp.__Usual[]{Functions.Str2(nRelated, 7), false, false})) {
			while (oServer.FIELDGET(FormFieldSymbols._oano) == nRelated && !oServer.EoF) {
				if (lAllCmtes || oServer.FIELDGET(FormFieldSymbols._fbranch) == ZipCodes.Functions.GLOnBRANCHNO) {
					amt15 = (XSharp.__Float) (amt15 + oServer.FIELDGET(FormFieldSymbols._oamt));
					amt21 += (XSharp.__Float) 1;
					if (Functions.__StringEquals(YSel, "MEDIAN")) {
						Functions.AAdd(chart, oServer.FIELDGET(FormFieldSymbols._oamt));
					}
					if (!Functions.Empty(aCDate)) {
						if (oServer.FIELDGET(FormFieldSymbols._odate) >= aCDate[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aCDate[1]) {
							amt3 = (XSharp.__Float) (amt3 + oServer.FIELDGET(FormFieldSymbols._oamt));
						}
					}
					if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.SearchGLER), "CurrentText"))) {
						if (MatchesSearchCriteria("C", oServer, aCCode, aCSkip, aCAcct, aCDate, (bool) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.DateSkipCBX), "Checked"), categoryList, aCCatSkip, pgyrList, pgyrSkipList, aCForm, Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.FormSkipCBX), "Checked") == true, aCType, Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.TypeSkipCBX), "Checked") == true, (string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.AmtGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.Amount1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT1.Amount2SLE), "Buffer"))) {
							amt9 = (XSharp.__Float) (amt9 + oServer.FIELDGET(FormFieldSymbols._oamt));
						}
					}
					if (!Functions.Empty(aPDate1)) {
						if (oServer.FIELDGET(FormFieldSymbols._odate) >= aPDate1[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aPDate1[1]) {
							amt11 = (XSharp.__Float) (amt11 + oServer.FIELDGET(FormFieldSymbols._oamt));
						}
					}
					if (!Functions.Empty(aPDate2)) {
						if (oServer.FIELDGET(FormFieldSymbols._odate) >= aPDate2[0] && oServer.FIELDGET(FormFieldSymbols._odate) <= aPDate2[1]) {
							amt13 = (XSharp.__Float) (amt13 + oServer.FIELDGET(FormFieldSymbols._oamt));
						}
					}
					if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.YearGLER), "CurrentText"))) {
						nDateYear = Functions.Year((XSharp.__Date) oServer.FIELDGET(FormFieldSymbols._odate));
						i = Functions.AScan(cyear, (XSharp.__Usual) new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(MatchesDateYearAlt), " { |x| x[1] == nDateYear }"));
						if (i == 0) {
							Functions.AAdd(cyear, (XSharp.__Usual) new XSharp.__Array (new XSharp.__Usual[]{(XSharp.__Usual) nDateYear, (XSharp.__Usual) 0}));
							i = Functions.ALen(cyear);
						}
						cyear[(int)i - 1, 1] = cyear[(int)i - 1, 1] + oServer.FIELDGET(FormFieldSymbols._oamt);
					}
					if (!Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.ElectionGLER), "CurrentText"))) {
						cElection = (ushort) oServer.FIELDGET(FormFieldSymbols._opgyr);
						i = Functions.AScan(cdate, (XSharp.__Usual) new CodeBlock(new Projector<XSharp.__Usual, XSharp.__Usual>(MatchesElectionAlt), " { |x| x[1] == cElection }"));
						if (i == 0) {
							Functions.AAdd(cdate, (XSharp.__Usual) new XSharp.__Array (new XSharp.__Usual[]{(XSharp.__Usual) cElection, (XSharp.__Usual) 0}));
							i = Functions.ALen(cdate);
						}
						cdate[(int)i - 1, 1] = cdate[(int)i - 1, 1] + oServer.FIELDGET(FormFieldSymbols._oamt);
					}
				}
				oServer.Skip(1);
			}
		}
	}
	// This repeats the test made before the scan, so the order is put back only when it was
	// switched to FILE.
	if ((Functions.__StringEquals(cFirst, cType) && (lByCode || lByDate)) || (Functions.__StringEquals(cFirst, "C") && lByCounty)) {
		if (lByCode) {
			oServer.SetOrder(new XSharp.__Usual[]{"CODE"});
		}
		else if (lByDate) {
			oServer.SetOrder(new XSharp.__Usual[]{"DATE"});
		}
		else if (lByCounty) {
			oServer.SetOrder(new XSharp.__Usual[]{"COUNTY"});
		}
	}
	// oServer ends on the record it started on, even after a break or a related-client pass.
	oServer.GoTo((XSharp.__Usual) nRecNo);
	if (y) {
		if (Functions.__StringEquals(cType, "C")) {
			if (lCMatchAll) {
				// Every row of aCMatchAll must have been flagged, so a single unseen code fails
				// the client.
				for (i = 1; i <= Functions.ALen(aCMatchAll); i += 1) {
					if (aCMatchAll[(int)i - 1, 1] == 0) {
						y = false;
					}
				}
			}
			// The count guard prevents division by zero. Example: a total of 250 over 3 records
			// gives Round(83.333, 2) = 83.33; with no records amt19 stays 0.
			if (amt21 > 0) {
				amt19 = (XSharp.__Float) Functions.Round((XSharp.__Usual) (amt15 / amt21), 2);
			}
			// Each VGLER call takes the comparison text from a GLER control, two bounds from SLE
			// buffers, and the figure to test. A check runs only while y is still true and its
			// comparison control is not empty, so the first failing check decides.
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.SystemGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.SystemGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.System1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.System2SLE), "Buffer"), amt15);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.HighGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.HighGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.High1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.High2SLE), "Buffer"), amt17);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.LastGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.LastGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Last1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Last2SLE), "Buffer"), amt1);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMNGLER), "CurrentText"))) {
				if (Functions.__StringEquals(YSel, "AVERAGE")) {
					y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMNGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMN1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMN2SLE), "Buffer"), amt19);
				}
				else if (Functions.__StringEquals(YSel, "MEDIAN")) {
					// XMedian receives the chart of single amounts, which includes any
					// related-client amounts.
					y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMNGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMN1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMN2SLE), "Buffer"), ZipCodes.Functions.XMedian(chart));
				}
				else if (Functions.__StringEquals(YSel, "NUMBER")) {
					y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMNGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMN1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.AvgMN2SLE), "Buffer"), amt21);
				}
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.PeriodGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.PeriodGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Period1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Period2SLE), "Buffer"), amt3);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.SearchGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.SearchGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Search1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Search2SLE), "Buffer"), amt9);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt1GLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt1GLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt1ASLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt1BSLE), "Buffer"), amt11);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt2GLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt2GLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt2ASLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Amt2BSLE), "Buffer"), amt13);
			}
			// The year check passes if any single year's total fits the range. Because y is set
			// false first, an empty cyear fails, and the loop stops at the first passing year.
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.YearGLER), "CurrentText"))) {
				y = false;
				for (i = 1; i <= Functions.ALen(cyear); i += 1) {
					y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.YearGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Year1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Year2SLE), "Buffer"), (XSharp.__Float) cyear[(int)i - 1, 1]);
					if (y) {
						break;
					}
				}
			}
			// The same any-one-passes rule applies to the per-_opgyr totals in cdate.
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.ElectionGLER), "CurrentText"))) {
				y = false;
				for (i = 1; i <= Functions.ALen(cdate); i += 1) {
					y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.ElectionGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Election1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABCONT2.Election2SLE), "Buffer"), (XSharp.__Float) cdate[(int)i - 1, 1]);
					if (y) {
						break;
					}
				}
			}
		}
		else {
			// The EXP side tests fewer figures: it has no average, median, count, aPDate, year or
			// election checks, and its controls come from oTPTABEXP2.
			if (lEMatchAll) {
				for (i = 1; i <= Functions.ALen(aEMatchAll); i += 1) {
					if (aEMatchAll[(int)i - 1, 1] == 0) {
						y = false;
					}
				}
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.SystemGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.SystemGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.System1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.System2SLE), "Buffer"), amt15);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.HighGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.HighGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.High1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.High2SLE), "Buffer"), amt17);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.LastGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.LastGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.Last1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.Last2SLE), "Buffer"), amt1);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.PeriodGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.PeriodGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.Period1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.Period2SLE), "Buffer"), amt3);
			}
			if (y && !Functions.Empty(Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.SearchGLER), "CurrentText"))) {
				y = VGLER((string) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.SearchGLER), "CurrentText"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.Search1SLE), "Buffer"), (XSharp.__Float) Functions.IVarGet(XSharp.__Usual.ToObject(oTPTABEXP2.Search2SLE), "Buffer"), amt9);
			}
		}
	}
	// The verdict goes to MakeItX as "Y" or "N", the same letters the _ovar check at the start
	// answers from.
	MakeItX(!y ? "N" : "Y");
	return y;
}
}
